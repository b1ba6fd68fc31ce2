/*
 * Runs the decorate window, which hosts three tabbed sub-views: skins in content 0, auras in
 * content 1 and model change in content 2, all built once in Init. The tab controller clears and
 * reports the red dot for the skin or aura tab when that tab is opened. While listening, a
 * skin/aura update event refreshes the skin and aura views, and a bag update re-inits the model
 * change view. Show does both refreshes each time the window appears.
 */
using FairyGUI;
using System;
using System.Collections.Generic;
using ILGame;
using BrinoVex;
using UI_RoleAttributes;

public class DecorateWindow : UIBaseViewMode
{
    private UI_DecorateWindow window;
    private UI_Decorate decorate;

    private RoleModelChangeView mRoleModelChangeView;
    private RoleSkinView mRoleSkinView;
    private RoleAuraView mRoleAuraView;

    public override string name { get { return "DecorateWindow"; } }

    public override string Package
    {
        get
        {
            return "UI_RoleAttributes";
        }
    }

    /// <summary>
    /// Builds a new list on each read, in the order UI_Common then UI_Public.
    /// </summary>
    public override List<string> DependPackageList
    {
        get
        {
            List<string> DependPackages = new List<string>();
            DependPackages.Add("UI_Common");
            DependPackages.Add("UI_Public");
            return DependPackages;
        }
    }

    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }

    public override void Init()
    {

        AddBlackView();
        RoleData data = HotSingleton<PlayerModel>.Ins.PlayerData;

        this.window = this.getUiWindow<UI_DecorateWindow>();
        // The close button is found by the child name "closeButton" under the decorate background;
        // the "as" cast gives null if that child is not a GButton.
        this.SetCloseBtn(this.window.m_cnt_decorate.m_Bg.GetChild("closeButton") as GButton);

        decorate = window.m_cnt_decorate;
        // The sub-view constructors run here and fill their lists right away, so the skin and aura
        // lists exist before the first Show.
        mRoleSkinView = new RoleSkinView(this, window.m_cnt_decorate.m_cnt_content0);

        mRoleAuraView = new RoleAuraView(this, window.m_cnt_decorate.m_cnt_content1);
        mRoleModelChangeView = new RoleModelChangeView(this, window.m_cnt_decorate.m_cnt_content2);
        decorate.m_btn_role_model_desc.onClick.Add(onTips);

        decorate.m_ctrl_select.onChanged.Add(ctrlSelectChanged);
        initRedDots();
    }
    /// <summary>
    /// Assumes the first two children of the tab list are UI_TreeNewItem1 items for the skin and
    /// aura tabs; the third tab gets no red dot.
    /// </summary>
    void initRedDots()
    {
        RegisterRedDot(EMainTipsType.DecorateSkin, ((UI_Public.UI_TreeNewItem1)(((GComponent) decorate.m_tabList).GetChildAt(0))).m_redpoint);
        RegisterRedDot(EMainTipsType.DecorateAura, ((UI_Public.UI_TreeNewItem1)(((GComponent) decorate.m_tabList).GetChildAt(1))).m_redpoint);
    }

    /// <summary>
    /// Index 0 is the skin tab and index 1 the aura tab; selecting index 2 does nothing here.
    /// </summary>
    void ctrlSelectChanged()
    {
        int index = decorate.m_ctrl_select.selectedIndex;
        if (index == 0)
        {
            HotSingleton<RedDotManager>.Ins.SetRedDotValue(EMainTipsType.DecorateSkin, false);
            HotSingleton<ProxyMgr>.Ins.commonProxy.ReqOpReddot(EMainTipsType.DecorateSkin);
        }
        else if (index == 1)
        {
            HotSingleton<RedDotManager>.Ins.SetRedDotValue(EMainTipsType.DecorateAura, false);
            HotSingleton<ProxyMgr>.Ins.commonProxy.ReqOpReddot(EMainTipsType.DecorateAura);
        }
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener(EventID.ROLE_UPDATE_SKIN_AURA, UpdateSkinAndAura);
        EventDispatcher.AddEventListener(EventID.BagList_Update, BagUpdate);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ROLE_UPDATE_SKIN_AURA, UpdateSkinAndAura);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, BagUpdate);

    }

    /// <summary>
    /// The model change view is re-initialised and the skin and aura lists are refreshed every time
    /// the window is shown, not only on the first show.
    /// </summary>
    public override void Show(params System.Object[] data)
    {

        base.Show(data);

        mRoleModelChangeView?.init();

        UpdateSkinAndAura();
    }

    public override void Close()
    {
        base.Close();
    }

    public override void OnDestroy()
    {

        base.OnDestroy();
    }

    void UpdateSkinAndAura()
    {
        mRoleSkinView?.Update();
        mRoleAuraView?.Update();
    }

    private void BagUpdate()
    {
        mRoleModelChangeView?.init();
    }

    void onTips()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(18, PopupViewType.HelpTips, TipsType.NormalItem);

    }

}
