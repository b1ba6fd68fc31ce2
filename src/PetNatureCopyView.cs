/*
 * Shows bosses grouped by the cultivation type that config gives for each CopyId. refreshView, fed
 * by the PetCharacterCopy event, caches the page data, applies only the flagged fields and
 * regroups BossList into copyBossInfoDic. Setting the outer list count makes copyListRenderer draw
 * each group with its own inner boss list. Clicking a boss stores nowSelectBossInfo, and
 * updateBossInfo then fills the detail panel, random rewards and the large model. The challenge
 * and buy buttons act on that selection and on the cached page. Boss animators are kept per CopyId
 * in modelDic, and the detail animator in m_model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zero;
using FairyGUI;
using UnityEngine;
using BrinoVex;
using ProtoVO;
public class PetNatureCopyView : UIViewBase
{
    DungeonWindow m_mainView;
    UI_Dungeon.UI_DungeonPage5 m_view;
    UI_Dungeon.UI_DungeonWindow window;

    UI_Dungeon.UI_PracticeCopyDetailsView practiceCopyDetailsView;

    ILGame.UIModel m_model;
    AckCharacterCopyPage copyPageInfo;
    /// <summary>
    /// One inner list per cultivation type, in the dictionary's value order; the outer list item
    /// index selects the group.
    /// </summary>
    private List<List<PBCharacterCopyBossInfo>> copyBossInfoList;

    //根据道行分类的副本
    private Dictionary<int, List<PBCharacterCopyBossInfo>> copyBossInfoDic;
    /// <summary>
    /// Keyed by CopyId so a re-render switches an existing animator instead of creating another.
    /// </summary>
    private Dictionary<int, ILGame.UIModel> modelDic;

    private PBCharacterCopyBossInfo nowSelectBossInfo;

    private List<List<int>> awardConfigVoList;
    /// <summary>
    /// Random reward entries of the selected boss; each needs at least three ints for Creation.
    /// </summary>
    private List<List<int>> randomConfigVoList;

    private List<ILGame.ConfiGameplayPurchaseVO> _confiGameplayPurchaseVosList;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        modelDic = new Dictionary<int, ILGame.UIModel>();
        copyBossInfoDic = new Dictionary<int, List<PBCharacterCopyBossInfo>>();

        m_view = getUiWindow<UI_Dungeon.UI_DungeonPage5>();
        m_mainView = getWindow<DungeonWindow>();
        // The same id 5 is passed to ReqBuyChallengetTimes below.
        _confiGameplayPurchaseVosList = ILGame.ConfiGameplayPurchaseMgr.Ins.getListById(5);
        m_view.m_PracticeBossView.m_copyList.itemRenderer = copyListRenderer;

        practiceCopyDetailsView = m_view.m_practiceCopyDetailsView;

        practiceCopyDetailsView.m_awardList.itemRenderer = awardListRenderer;
        practiceCopyDetailsView.m_randomAwardList.itemRenderer = randomAwardListRenderer;
        practiceCopyDetailsView.m_challengeButton.onClick.Add(challengeButtonClick);

        // Visibility is set only once in Init, so the click handler checks the activity again.
        m_view.m_clickGreedWarMakes.visible = ILGame.ActivityModel.Ins.HasActivity(ILGame.ActivityType.GreedWarMakes);
        m_view.m_clickGreedWarMakes.onClick.Add(this.GoToGreedWarMakes);

        practiceCopyDetailsView.m_count_add.onClick.Add((() =>
        {
            if (copyPageInfo == null)
            {
                return;
            }

            // Same rule as the tower page: confirm with the next entry's cost while purchases
            // remain, otherwise request directly.
            if (copyPageInfo.BuyTimes < _confiGameplayPurchaseVosList.Count)
            {
                ILGame.TipsMgr.Ins.OpenNoticeConfirmWindow(300014, () =>
                {
                    ILGame.ProxyMgr.Ins.activityProxy.ReqBuyChallengetTimes(5);
                }, null, _confiGameplayPurchaseVosList[copyPageInfo.BuyTimes].consume[0][1], _confiGameplayPurchaseVosList.Count - copyPageInfo.BuyTimes);
            }
            else
            {
                ILGame.ProxyMgr.Ins.activityProxy.ReqBuyChallengetTimes(5);
            }
        }));
    }

    // 活动跳转
    private void GoToGreedWarMakes()
    {
        if (ILGame.ActivityModel.Ins.HasActivity(ILGame.ActivityType.GreedWarMakes))
        {
            WindowManager.Instance.Open<LimitActivityWindow>();
            WindowManager.Instance.Close<DungeonWindow>();
        }
    }
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<AckCharacterCopyPage>(EventID.PetCharacterCopy, refreshView);
        EventDispatcher.AddEventListener(EventID.BagList_Update, updateItemShow);
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckCharacterCopyPage>(EventID.PetCharacterCopy, refreshView);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, updateItemShow);
    }

    //副本列表
    private void copyListRenderer(int index, GObject obj)
    {
        var item = obj as UI_Dungeon.UI_PracticeCopyBossView;
        // Guards against the list drawing more items than there are groups.
        if (index < copyBossInfoList.Count)
        {
            // The inner renderer captures the outer index, so each group draws only its own
            // bosses.
            item.m_BossList.itemRenderer = ((int index1, GObject obj1) => {

                if (index1 < copyBossInfoList[index].Count)
                {
                    var itemView = obj1 as UI_Dungeon.UI_practiceCopyBoss;
                    var bossInfo = copyBossInfoList[index][index1];
                    itemView.m_bossName.text = FGUIUtils.FormatStringByLangID(bossInfo.NameId);
                    
                    if (modelDic.ContainsKey(bossInfo.CopyId))
                    {
                        modelDic[bossInfo.CopyId].SetAnimation((uint)bossInfo.ModeId, true);
                    }
                    else
                    {
                        modelDic[bossInfo.CopyId] = m_mainView.AddAnimator((uint)bossInfo.ModeId, itemView.m_petModel);
                    }
                    // Cultivation types start at 1 and controller indices at 0; e.g. type 2
                    // selects index 1.
                    itemView.m_isCopyLevel.selectedIndex = ILGame.ConfigCopyOfPersonalityMgr.Ins.getCultivationType(bossInfo.CopyId) - 1;
                    itemView.data = bossInfo;
                    itemView.onClick.Add(BossListRenderClick);
                }
            });
            
            // Setting numItems runs the inner renderer for each boss; ResizeToFit then makes the
            // group's height match its row count.
            item.m_BossList.numItems = copyBossInfoList[index].Count;
            item.m_BossList.ResizeToFit();
            if (copyBossInfoList[index].Count > 0)
            {
                // The group title comes from the first boss's config, since all bosses in a group
                // share a cultivation type.
                ILGame.ConfigCopyOfPersonalityVO configVo = ILGame.ConfigCopyOfPersonalityMgr.Ins.getVO(copyBossInfoList[index][0].CopyId);
                if (configVo != null)
                {
                    item.m_difficultyTitle.text = FGUIUtils.FormatStringByLangID(configVo.description);
                }
                //默认选中第一个
                if (configVo != null && configVo.rank == 1 && copyBossInfoList[index].Count > 0)
                {
                    // For the rank-1 group, clicking the first child runs BossListRenderClick, so
                    // that boss becomes the default selection.
                    item.m_BossList.GetChildAt(0).onClick.Call();
                }
            }
        }
    }

    private void BossListRenderClick(EventContext obj)
    {
        // data was set to the boss info in the inner renderer.
        nowSelectBossInfo = ((GObject)obj.sender).data as PBCharacterCopyBossInfo;
        updateBossInfo();
    }

    //刷新Boss基本数据
    private void updateBossInfo()
    {
        if (nowSelectBossInfo != null)
        {
            practiceCopyDetailsView.m_bossName.text = FGUIUtils.FormatStringByLangID(nowSelectBossInfo.NameId);
            practiceCopyDetailsView.m_effectText.SetVar("name", ILGame.ConfigMagicMgr.Ins.getMagicName(nowSelectBossInfo.MagicId)).FlushVars();
            practiceCopyDetailsView.m_propertyText.SetVar("name", getAttriStr()).FlushVars();
            //展示几率掉落（随机掉落包）
            ILGame.ConfigCopyOfPersonalityVO pvo = ILGame.ConfigCopyOfPersonalityMgr.Ins.getVO(nowSelectBossInfo.CopyId);
            if (pvo != null)
            {
                randomConfigVoList = pvo.rewardshow;
                practiceCopyDetailsView.m_randomAwardList.numItems = randomConfigVoList.Count;
                practiceCopyDetailsView.m_challengeLevel.SetVar("level",pvo.challengeLevel.ToString()).FlushVars();
            }
            //处理boss栏位选中状态
            for (int i = 0; i < copyBossInfoList.Count; i++)
            {
                if (pvo.rank - 1 != i)
                {
                    var cChild = m_view.m_PracticeBossView.m_copyList.GetChildAt(i) as UI_Dungeon.UI_PracticeCopyBossView;
                    if (cChild != null)
                    {
                        cChild.m_BossList.ClearSelection();
                    }
                }
            }

            // The detail animator is created on the first selection and only switched afterwards.
            if (m_model != null)
            {
                m_model.SetAnimation((uint)nowSelectBossInfo.ModeId, true);
            }
            else
            {
                m_model = m_mainView.AddAnimator((uint)nowSelectBossInfo.ModeId, practiceCopyDetailsView.m_petModel);
            }

        }
    }

    private void updateItemShow()
    {
        if (nowSelectBossInfo != null)
        {
            ILGame.ConfigCopyOfPersonalityVO pvo = ILGame.ConfigCopyOfPersonalityMgr.Ins.getVO(nowSelectBossInfo.CopyId);
        }
    }

    /// <summary>
    /// Concatenates one text per known attribute code (1 to 4) with no separator and skips other
    /// codes; e.g. [1, 3] gives the texts for 73086 then 73088. Returns empty when nothing is
    /// selected.
    /// </summary>
    private string getAttriStr()
    {
        string str = "";
        if (nowSelectBossInfo != null)
        {
            for (int i = 0; i < nowSelectBossInfo.BoosAttr.Count; i++)
            {
                if (nowSelectBossInfo.BoosAttr[i] == 1)
                {
                    str += FGUIUtils.FormatStringByLangID(73086);
                }
                else if (nowSelectBossInfo.BoosAttr[i] == 2)
                {
                    str += FGUIUtils.FormatStringByLangID(73087);
                }
                else if (nowSelectBossInfo.BoosAttr[i] == 3)
                {
                    str += FGUIUtils.FormatStringByLangID(73088);
                }
                else if (nowSelectBossInfo.BoosAttr[i] == 4)
                {
                    str += FGUIUtils.FormatStringByLangID(73089);
                }
            }
        }
        return str;
    }

    private void awardListRenderer(int index, GObject obj)
    {
        if (index < awardConfigVoList.Count)
        {
            List<int> award = awardConfigVoList[index];
            ILGame.CommonConfigItemData item = new ILGame.CommonConfigItemData().Creation(award[0], 0, award[1], 0, award[2]);
            m_mainView.setItemData(obj, item);
        }
    }

    private void randomAwardListRenderer(int index, GObject obj)
    {
        if (index < randomConfigVoList.Count)
        {
            List<int> award = randomConfigVoList[index];
            ILGame.CommonConfigItemData item = new ILGame.CommonConfigItemData().Creation(award[0], 0, award[1], 0, award[2]);
            m_mainView.setItemData(obj, item);
        }
    }
  
    //点击挑战
    void challengeButtonClick()
    {
        // Does nothing without a selected boss; the battle and team checks match the tower page.
        if (nowSelectBossInfo != null)
        {
            if (ILGame.SettingModel.Ins.returnIsBattle())
            {
                ILGame.TipsMgr.Ins.ShowLanguageTips(70011);
                return;
            }
            if (ILGame.TeamModel.Ins.IsMemberAndFollow())
            {
                ILGame.TipsMgr.Ins.ShowLanguageTips(520354);
                return;
            }
            ILGame.ProxyMgr.Ins.petProxy.ReqCharacterCopyBattle(nowSelectBossInfo.CopyId);
        }
    }

    //展示界面
    public override void Show(params object[] data)
    {
        base.Show(data);
    }
    
    void refreshView(AckCharacterCopyPage data)
    {
        practiceCopyDetailsView.m_ctrl_isPetNature.selectedIndex = 1;
        
        // A null argument keeps the cached page, so the remaining updates redraw from the previous
        // data.
        if (data != null)
        {
            copyPageInfo = data;
        }

        if (copyPageInfo != null)
        {
            // Each Flag_ gates its field, so fields missing from a reply leave their part of the
            // UI unchanged.
            if (copyPageInfo.LastPropFlag_)
            {
                // Controller index 1 when LastProp is zero or below, 0 otherwise.
                if (copyPageInfo.LastProp <= 0)
                {
                    m_view.m_isGet.selectedIndex = 1;
                }
                else
                {
                    m_view.m_isGet.selectedIndex = 0;
                }
            }
            if (copyPageInfo.LastTimesFlag_)
            {
                practiceCopyDetailsView.m_fight_count.text = copyPageInfo.LastTimes + "/" + copyPageInfo.AllTimes;
            }

            if (copyPageInfo.BossListFlag_)
            {
                // The grouping is rebuilt from scratch whenever a BossList arrives.
                copyBossInfoDic.Clear();
                //根据道行分类副本数据
                for (var i = 0; i < copyPageInfo.BossList.Count; ++i)
                {
                    PBCharacterCopyBossInfo info = copyPageInfo.BossList[i];
                    int type = ILGame.ConfigCopyOfPersonalityMgr.Ins.getCultivationType(info.CopyId);
                    if (copyBossInfoDic.ContainsKey(type))
                    {
                        //有的话即可添加
                        copyBossInfoDic[type].Add(info);
                    }
                    else
                    {
                        // Type 0 never gets a group, so those bosses are not listed.
                        if (type != 0)
                        {
                            copyBossInfoDic[type] = new List<PBCharacterCopyBossInfo>();
                            copyBossInfoDic[type].Add(info);
                        }
                    }
                }
                copyBossInfoList = copyBossInfoDic.Values.ToList();
                // Setting numItems runs copyListRenderer once per group.
                m_view.m_PracticeBossView.m_copyList.numItems = copyBossInfoList.Count;
            }
        }
    }

    public override void Close()
    {
        base.Close();
    }
}
