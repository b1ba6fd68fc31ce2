/*
 * Shows who first cleared one world boss. Show wraps the PBWorldBossInfo it is given, and
 * OnBossInfoUpdate uses only its ConfigId to fetch the current entry from WorldBossModel. It then
 * sets the two list counts and the clear date. The list renderers read the refreshed bossInfo and
 * bossConfig, so they depend on that update running first. The search button auto-moves to the
 * boss npc's spawn point and closes the popup.
 */
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using UI_WorldBoss;
using UnityEngine;
using BrinoVex;

public class WorldBossPopupWindow : UIBaseViewMode
{
    private UI_WorldBossPopupWindow window;

    private WorldBossInfo bossInfo;
    private ConfigWorldBossVO bossConfig;

    /// <summary>
    /// Model cache keyed by list cell: each recycled cell keeps one UIModel and only its animation
    /// id is swapped on later renders.
    /// </summary>
    Dictionary<GObject, UIModel> _models = new Dictionary<GObject, UIModel>();

    public override string name => "WorldBossPopupWindow";

    public override string Package => "UI_WorldBoss";

    public override EUILayer UILayer => EUILayer.Middle;

    public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;

    public override List<string> DependPackageList
    {
        get
        {
            List<string> list = new List<string> ();
            list.Add ("UI_Public");
            return list;
        }
    }

    public override void Init ()
    {
        base.Init ();
        AddBlackView ();
        window = getUiWindow<UI_WorldBossPopupWindow> ();
        initView ();
    }

    private void initView ()
    {
        window.m_list_players.itemRenderer = PlayerItemRenderer;
        window.m_list_tips.itemRenderer = TipsRenderer;
        window.m_btn_search.onClick.Add (onClickSearchBtn);
        window.m_btn_close.onClick.Add (OnClickClose);
    }

    private void onClickSearchBtn ()
    {
        // Closes only when the boss npc config exists; the move target is its floor plus
        // borncenter x and y.
        var npcCofig = HotSingleton<ConfigNpcMgr>.Ins.getVO (bossConfig.npcID);
        if (npcCofig != null)
        {
            AutoMove (npcCofig.floorid, npcCofig.borncenter[0], npcCofig.borncenter[1]);
            OnClickClose ();
        }
    }

    public override void AddListener ()
    {
    }

    public override void RemoveListener ()
    {
    }

    public override void Show (params object[] data)
    {
        base.Show (data);
        if (data != null && data.Length > 0)
        {
            var pbWorldBossInfo = data[0] as ProtoVO.PBWorldBossInfo;
            bossInfo = new WorldBossInfo ();
            bossInfo.SetData (pbWorldBossInfo);

            if (bossInfo == null)
            {
                return;
            }

            bossConfig = bossInfo.ConfigWorldBossVo;
            OnBossInfoUpdate ();
        }
    }

    public override void Close ()
    {
        base.Close ();
    }

    public override void OnDestroy ()
    {
        base.OnDestroy ();
    }

    private void PlayerItemRenderer (int index, GObject obj)
    {
        var item = obj as UI_CntPassPlayerItem;
        // Killers come from KillersDic key 0, the same list whose Count sets numItems in
        // OnBossInfoUpdate, so index stays in range.
        var info = bossInfo.KillersDic[0][index];
        item.m_txt_roleName.text = info.RoleName;
        var modelComponent = item.m_cnt_playerModel;
        UIModel uiModel = null;
        var aniId = info.GetAniIdByRideModelId ();
        // The first render of a cell creates its animator; later renders of the same cell reuse it
        // and change the animation to this killer's ride model.
        if (!_models.ContainsKey (modelComponent))
        {
            uiModel = AddAnimator ((uint)aniId , item.m_cnt_playerModel);
            _models.Add (modelComponent , uiModel);
        }
        else
        {
            uiModel = _models[modelComponent];
            uiModel?.SetAnimation ((uint)aniId , true);
        }
    }

    private void TipsRenderer (int index, GObject obj)
    {
        var item = obj as UI_CntBarTipsItem;
        var descId = bossConfig.firstClearNotificationText[index];
        item.m_txt_content.text = FGUIUtils.GetStringByLangID (descId);
    }

    private void OnBossInfoUpdate ()
    {
        if (bossInfo != null)
        {
            // The passed info serves only to supply ConfigId; if the model has no entry for it,
            // the method returns and the lists keep their previous counts.
            bossInfo = HotSingleton<WorldBossModel>.Ins.GetWorldBossInfo (bossInfo.ConfigId);
            if (bossInfo == null) {
                return;
            }
            bossConfig = bossInfo.ConfigWorldBossVo;
            window.m_list_players.numItems = bossInfo.KillersDic[0].Count;
            window.m_list_tips.numItems = bossConfig.firstClearNotificationText.Count;
            // The first kill time is converted to a date and written into the text's "value"
            // variable as year, month and day.
            window.m_txt_passTime.SetVar ("value" , Utils.ConvertIntToDateTime (bossInfo.KillTimeList[0]).ToString ("yyyy年MM月dd日")).FlushVars ();
        }
    }
}
