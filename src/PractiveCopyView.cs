/*
 * Drives the practice-copy page of the dungeon window. A page reply arrives through the
 * Dungeon_PractiveCopy_Update event into refreshView, which groups the bosses into rows by
 * cultivation type and sets the row count. Each row renderer then fills its own boss list.
 * Clicking a boss stores it in nowSelectBossInfo and calls updateBossInfo, which fills the details
 * panel, both reward lists and the model. The buy-count and challenge buttons send proxy requests
 * based on the cached copyPageInfo and the selected boss.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using UI_Dungeon;
using BrinoVex;
using ILGame;
using ProtoVO;
public class PractiveCopyView : UIViewBase
{
    DungeonWindow m_mainView;
    UI_DungeonPage3 m_view;

    UI_DungeonWindow window;
    UI_PracticeCopyDetailsView practiceCopyDetailsView;

    UIModel m_model;
    AckPracticeCopyPage copyPageInfo;
    /// <summary>
    /// Rows of bosses, one inner list per cultivation type, taken from copyBossInfoDic's values;
    /// renderers index it as [row][boss].
    /// </summary>
    List<List<PBPracticeCopyBossInfo>> copyBossInfoList;
    /// <summary>
    /// Bosses keyed by the value getCultivationType returns for their copy id; it is cleared and
    /// rebuilt every time a reply carries a boss list.
    /// </summary>
    Dictionary<int, List<PBPracticeCopyBossInfo>> copyBossInfoDic;

    /// <summary>
    /// Boss-list models keyed by copy id, so rendering a boss again reuses its model through
    /// SetAnimation instead of adding another animator.
    /// </summary>
    Dictionary<int, UIModel> modelDic;

    /// <summary>
    /// Boss whose details are shown; it stays null until a boss is clicked, and the details, item
    /// and challenge paths all check it first.
    /// </summary>
    PBPracticeCopyBossInfo nowSelectBossInfo;

    /// <summary>
    /// Fixed and random reward rows for the selected boss; each row needs at least three entries,
    /// which the renderers pass in order to Creation.
    /// </summary>
    List<List<int>> awardConfigVoList;
    List<List<int>> randomConfigVoList;
    /// <summary>
    /// The buy-count handler compares BuyTimes with this list's count and uses entry BuyTimes for
    /// the confirm price.
    /// </summary>
    List<ConfiGameplayPurchaseVO> _confiGameplayPurchaseVosList;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        modelDic = new Dictionary<int, UIModel>();
        copyBossInfoDic = new Dictionary<int, List<PBPracticeCopyBossInfo>>();
        m_view = getUiWindow<UI_DungeonPage3>();
        m_mainView = getWindow<DungeonWindow>();
        _confiGameplayPurchaseVosList = ConfiGameplayPurchaseMgr.Ins.getListById(3);

        m_view.m_PracticeBossView.m_copyList.itemRenderer = copyListRenderer;

        practiceCopyDetailsView = m_view.m_practiceCopyDetailsView;

        practiceCopyDetailsView.m_awardList.itemRenderer = awardListRenderer;
        practiceCopyDetailsView.m_randomAwardList.itemRenderer = randomAwardListRenderer;

        practiceCopyDetailsView.m_challengeButton.onClick.Add(challengeButtonClick);

        m_view.m_clickGreedWarMakes.visible = ActivityModel.Ins.HasActivity(ActivityType.GreedWarMakes);
        m_view.m_clickGreedWarMakes.onClick.Add(GoToGreedWarMakes);

        // Does nothing until a page reply has been cached. While BuyTimes is below the purchase
        // list count, a confirm window shows the price consume[0][1] of entry BuyTimes and the
        // count minus BuyTimes; for example, 5 entries and BuyTimes 2 show entry 2's price and 3.
        // Otherwise the request is sent with no confirmation.
        practiceCopyDetailsView.m_count_add.onClick.Add(() =>
        {
            if (copyPageInfo == null)
            {
                return;
            }

            if (copyPageInfo.BuyTimes < _confiGameplayPurchaseVosList.Count)
            {
                TipsMgr.Ins.OpenNoticeConfirmWindow(300014, () =>
                {
                    ProxyMgr.Ins.activityProxy.ReqBuyChallengetTimes(3);
                }, null, _confiGameplayPurchaseVosList[copyPageInfo.BuyTimes].consume[0][1], _confiGameplayPurchaseVosList.Count - copyPageInfo.BuyTimes);
            }
            else
            {
                ProxyMgr.Ins.activityProxy.ReqBuyChallengetTimes(3);
            }
        });
    }
    /// <summary>
    /// Checks the activity again at click time, because the button's visibility was set only once
    /// in Init.
    /// </summary>
    void GoToGreedWarMakes()
    {
        if (ActivityModel.Ins.HasActivity(ActivityType.GreedWarMakes))
        {
            Singleton<WindowManager>.Instance.Open<LimitActivityWindow>();
            Singleton<WindowManager>.Instance.Close<DungeonWindow>();
        }
    }
    public override void AddListener()
    {
        // refreshView receives the page reply; bag changes go to updateItemShow.
        EventDispatcher.AddEventListener<AckPracticeCopyPage>(EventID.Dungeon_PractiveCopy_Update, refreshView);
        EventDispatcher.AddEventListener(EventID.BagList_Update, updateItemShow);
    }
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<AckPracticeCopyPage>(EventID.Dungeon_PractiveCopy_Update, refreshView);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, updateItemShow);
    }

    /// <summary>
    /// Each row installs a new renderer on its inner boss list that captures this row's index. It
    /// then sets the item count so the bosses render at once, and ResizeToFit sizes the row to its
    /// bosses.
    /// </summary>
    void copyListRenderer(int index, GObject obj)
    {
        var item = obj as UI_PracticeCopyBossView;
        if (index < copyBossInfoList.Count)
        {
            item.m_BossList.itemRenderer = (int index1, GObject obj1) =>
            {
                if (index1 < copyBossInfoList[index].Count)
                {
                    UI_practiceCopyBoss bossItem = obj1 as UI_practiceCopyBoss;

                    var data = copyBossInfoList[index][index1];
                    bossItem.m_bossName.text = data.NameId.FormatStringByLangID();

                    // A boss that already has a model only switches animation, so re-renders do
                    // not stack animators.
                    if (modelDic.ContainsKey(data.CopyId))
                    {
                        modelDic[data.CopyId].SetAnimation((uint)data.ModeId);
                    }
                    else
                    {
                        modelDic[data.CopyId] = m_mainView.AddAnimator((uint)data.ModeId, bossItem.m_petModel);
                    }

                    // The cultivation type is 1-based and the controller is 0-based, so type 1
                    // selects index 0.
                    bossItem.m_isCopyLevel.selectedIndex = HotSingleton<ConfigCultivationMgr>.Ins.getCultivationType(data.CopyId) - 1;

                    bossItem.data = data;
                    bossItem.onClick.Add(BossListRenderClick);
                }
            };
            item.m_BossList.numItems = copyBossInfoList[index].Count;
            item.m_BossList.ResizeToFit();

            // All bosses in a row share one cultivation type, so the first boss's config supplies
            // the row title.
            if (copyBossInfoList[index].Count > 0)
            {
                var configCultivationVO = HotSingleton<ConfigCultivationMgr>.Ins.getVO(copyBossInfoList[index][0].CopyId);
                if (configCultivationVO != null)
                {
                    item.m_difficultyTitle.text = configCultivationVO.description.FormatStringByLangID();
                }

                // The row whose config rank is 0 clicks its first boss on render, so a boss is
                // selected by default. configVO is only read here when getVO returned an entry
                // above.
                if (configCultivationVO != null && configCultivationVO.rank == 0 && copyBossInfoList[index].Count > 0)
                {
                    item.m_BossList.GetChildAt(0).onClick.Call();
                }
            }
        }
    }
    /// <summary>
    /// The clicked boss comes from the data field that the boss renderer set.
    /// </summary>
    void BossListRenderClick(EventContext obj)
    {
        nowSelectBossInfo = obj.sender.data as PBPracticeCopyBossInfo;

        updateBossInfo();
    }
    /// <summary>
    /// Fills the details panel for nowSelectBossInfo. The rewards come from the copy's config:
    /// reward holds the fixed rows, and getRewardShow, given the drop-out activity flag, returns
    /// the random rows. Those lists are stored before the item counts are set, because setting the
    /// counts runs the renderers that read them.
    /// </summary>
    void updateBossInfo()
    {
        if (nowSelectBossInfo != null)
        {
            practiceCopyDetailsView.m_bossName.text = nowSelectBossInfo.NameId.FormatStringByLangID();

            practiceCopyDetailsView.m_effectText.SetVar("name", HotSingleton<ConfigMagicMgr>.Ins.getMagicName(nowSelectBossInfo.MagicId)).FlushVars();

            practiceCopyDetailsView.m_propertyText.SetVar("name", getAttriStr()).FlushVars();

            var config = HotSingleton<ConfigCultivationMgr>.Ins.getVO(nowSelectBossInfo.CopyId);
            if (config != null)
            {
                awardConfigVoList = config.reward;
                randomConfigVoList = HotSingleton<ConfigCultivationMgr>.Ins.getRewardShow(HotSingleton<ActivityModel>.Ins.getIsDropOutActivityTime(), nowSelectBossInfo.CopyId);
                practiceCopyDetailsView.m_awardList.numItems = awardConfigVoList.Count;
                practiceCopyDetailsView.m_randomAwardList.numItems = randomConfigVoList.Count;

                var itemData = new CommonConfigItemData();
                itemData.Creation(config.tickets[0], 0, (int)HotSingleton<BagModel>.Ins.GetBagItemCount(config.tickets[0]), config.tickets[1]);
                practiceCopyDetailsView.m_challengeLevel.SetVar("level", config.challengeLevel.ToString()).FlushVars();
            }

            // Clears the selection in every row whose index differs from the config rank; this
            // relies on row order matching rank. For example, rank 1 clears rows 0 and 2. When
            // config is null, nothing is cleared.
            for (int i = 0; i < copyBossInfoList.Count; i++)
            {
                if (config != null && config.rank != i)
                {
                    var item = m_view.m_PracticeBossView.m_copyList.GetChildAt(i) as UI_PracticeCopyBossView;
                    if (item != null)
                    {
                        item.m_BossList.ClearSelection();
                    }
                }
            }

            // The details panel keeps one model, which is created on the first selection and
            // re-animated after that.
            if (m_model != null)
            {

                m_model.SetAnimation((uint)nowSelectBossInfo.ModeId);
            }
            else
            {
                m_model = m_mainView.AddAnimator((uint)nowSelectBossInfo.ModeId, practiceCopyDetailsView.m_petModel);
            }
        }
    }
    /// <summary>
    /// Runs on bag updates; does nothing until a boss is selected, or when that boss's copy has no
    /// config.
    /// </summary>
    void updateItemShow()
    {
        if (nowSelectBossInfo != null)
        {
            var config = HotSingleton<ConfigCultivationMgr>.Ins.getVO(nowSelectBossInfo.CopyId);
            if (config != null)
            {
                var itemData = new CommonConfigItemData();
                itemData.Creation(config.tickets[0], 0, (int)HotSingleton<BagModel>.Ins.GetBagItemCount(config.tickets[0]), config.tickets[1]);
            }
        }
    }
    /// <summary>
    /// Appends the localized text for each attribute code from 1 to 4 in list order, with no
    /// separator; other codes add nothing. For example, [2, 5, 1] gives the text for 2 followed by
    /// the text for 1. The result is empty when no boss is selected.
    /// </summary>
    string getAttriStr()
    {
        string str = "";

        if (nowSelectBossInfo != null)
        {
            for (int i = 0; i < nowSelectBossInfo.BoosAttr.Count; i++)
            {
                if (nowSelectBossInfo.BoosAttr[i] == 1)
                {
                    str += 73086.FormatStringByLangID();
                }
                else if (nowSelectBossInfo.BoosAttr[i] == 2)
                {
                    str += 73087.FormatStringByLangID();
                }
                else if (nowSelectBossInfo.BoosAttr[i] == 3)
                {
                    str += 73088.FormatStringByLangID();
                }
                else if (nowSelectBossInfo.BoosAttr[i] == 4)
                {
                    str += 73089.FormatStringByLangID();
                }
            }
        }

        return str;
    }

    /// <summary>
    /// The index guard keeps rendering within the current reward list.
    /// </summary>
    void awardListRenderer(int index, GObject obj)
    {
        if (index < awardConfigVoList.Count)
        {
            var itemData = awardConfigVoList[index];
            CommonConfigItemData data = new CommonConfigItemData().Creation(itemData[0], 0, itemData[1], 0, itemData[2]);
            m_mainView.setItemData(obj, data);
        }
    }

    void randomAwardListRenderer(int index, GObject obj)
    {
        if (index < randomConfigVoList.Count)
        {
            var itemData = randomConfigVoList[index];
            CommonConfigItemData data = new CommonConfigItemData().Creation(itemData[0], 0, itemData[1], 0, itemData[2]);
            m_mainView.setItemData(obj, data);
        }
    }

    /// <summary>
    /// Requires a selected boss. The battle check runs before the team-follow check, so its tip
    /// wins when both hold; the battle request is sent only when neither holds.
    /// </summary>
    void challengeButtonClick()
    {
        if (nowSelectBossInfo != null)
        {
            if (HotSingleton<SettingModel>.Ins.returnIsBattle())
            {
                TipsMgr.Ins.ShowLanguageTips(70011);
                return;
            }

            if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow())
            {
                TipsMgr.Ins.ShowLanguageTips(520354);
                return;
            }

            ProxyMgr.Ins.dungeonProxy.ReqPracticeCopyBattle(nowSelectBossInfo.CopyId);
        }
    }

    void clickGetButtonClick()
    {
        ProxyMgr.Ins.dungeonProxy.ReqPracticeCopyProp();
    }
    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    /// <summary>
    /// A null argument keeps the previously cached reply, so the view can be redrawn from the last
    /// data. Each Flag_ field gates its own section, so a partial reply updates only the parts it
    /// carries.
    /// </summary>
    void refreshView(AckPracticeCopyPage data)
    {
        // Resets this controller to index 0 on every refresh, whatever the reply contains.
        practiceCopyDetailsView.m_ctrl_isPetNature.selectedIndex = 0;

        if (data != null)
        {
            copyPageInfo = data;
        }

        if (copyPageInfo != null)
        {
            if (copyPageInfo.LastPropFlag_)
            {
                // A remaining LastProp of 0 or less selects index 1; a positive value selects 0.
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
                // Shown as remaining over total, for example 3/5.
                practiceCopyDetailsView.m_fight_count.text = copyPageInfo.LastTimes.ToString() + "/" + copyPageInfo.AllTimes.ToString();
            }
            if (copyPageInfo.BossListFlag_)
            {
                copyBossInfoDic.Clear();
                // A boss whose type is seen for the first time starts a new group, and later
                // bosses of that type are added to it.
                for (int i = 0; i < copyPageInfo.BossList.Count; i++)
                {
                    var data1 = copyPageInfo.BossList[i];
                    int level = HotSingleton<ConfigCultivationMgr>.Ins.getCultivationType(data1.CopyId);
                    if (copyBossInfoDic.ContainsKey(level))
                    {
                        copyBossInfoDic[level].Add(data1);
                    }
                    else
                    {
                        copyBossInfoDic[level] = new List<PBPracticeCopyBossInfo>();
                        copyBossInfoDic[level].Add(data1);
                    }
                }

                copyBossInfoList = copyBossInfoDic.Values.ToList();

                // Setting the row count re-renders the rows, which rebuilds every boss list from
                // the new groups.
                m_view.m_PracticeBossView.m_copyList.numItems = copyBossInfoList.Count;
            }
        }
    }

    public override void Close()
    {
        base.Close();
    }
}
