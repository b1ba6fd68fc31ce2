/*
 * Shows the pet cultivation activity: a pet model, a countdown, reward tiers by rank and a pet
 * ranking board. Init picks the first open pet config and loads all rank reward configs. InitData
 * must run before InitView, which reads currentPetCfg to build the model and name. Show requests
 * the PetCultivate ranking, refreshes the countdown for activity 23 and sizes the reward list.
 * RANK_UPDATE then fills rankInfo and myRankInfo, and the board and the player's own row are
 * redrawn through the shared SetRankInfo.
 */
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using System.Linq;
using UI_LimitActivity;
using UI_Public;
using UnityEngine;
using BrinoVex;

public class LimitActivityPetCultivateView : UIViewBase
{
    private UI_LimitActivityWindow limitActivityWindow;
    private LimitActivityWindow m_mainWindow;
    private UI_LimitActivityPetCultivateView view;
    private ConfigPracticePetVO currentPetCfg;
    private List<ConfigPracticePetRankVO> rewardCfgLsit;
    private List<RankPlayerInfo> rankInfo;
    private RankPlayerInfo myRankInfo;
    private ActivityInfo activityInfo;
    private UIModel _uiModel;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<LimitActivityWindow>();
        limitActivityWindow = getUiWindow<UI_LimitActivityWindow>();
        view = limitActivityWindow.m_LimitActivityPetCultivateView;
        InitData();
        InitBtns();
        InitList();
        InitView();

    }

    void InitView() {
        // The chain from pet config to pet type to enemy base config yields the skin id for the
        // model.
        ConfigPetTypeVO petType = HotSingleton<ConfigPetTypeMgr>.Ins.getVO(currentPetCfg.PetTypeID);
        ConfigEnemyBaseVO cfg = HotSingleton<ConfigEnemyBaseMgr>.Ins.getCfgByFormerId(petType.enemyBaseId);
        if (cfg != null)
        {
            // Reuses the existing model by switching its animation instead of adding a second one.
            if (_uiModel != null)
            {
                _uiModel.SetAnimation((uint)cfg.petSkin);
            }
            else
            {
                _uiModel = m_mainWindow.AddAnimator((uint)cfg.petSkin, view.m_modelRoot);

            }
        }
        view.m_petNameText.SetVar("name", FGUIUtils.GetStringByLangID(currentPetCfg.petName, true)).FlushVars();
    }
    // 初始化数据
    void InitData() {
        // Takes the first entry with isOpen == 1 in the table's enumeration order; currentPetCfg
        // stays null if none is open.
        foreach (var item in HotSingleton<ConfigPracticePetMgr>.Ins.GetAllTab().Values)
        {
            if(item.isOpen == 1)
            {
                currentPetCfg = item;
                break;
            }
        }
        rewardCfgLsit = HotSingleton<ConfigPracticePetRankMgr>.Ins.GetAllTab().Values.ToList();
    }
    // 初始化按钮
    void InitBtns()
    {
        view.m_catchBtn.onClick.Add(CatchPetClick);
        view.m_handUpBtn.onClick.Add(HandUpPetClick);
        view.m_tipsBtn.onClick.Add(ShowTipsClick);
    }

    //显示说明
    void ShowTipsClick(EventContext context)
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(64, PopupViewType.HelpTips, tipsType: TipsType.NormalItem);
    }

    void HandUpPetClick(EventContext context) {
        // Controller index 1 is set by UpdateDetailView once the activity's Ext3 end time has
        // passed; the hand-up window is then refused with a tip.
        if (view.m_isOver.selectedIndex == 1)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(113004);
            return;
        }
        Singleton<WindowManager>.Instance.Open<PetHandUpWindow>(currentPetCfg);
    }

    void CatchPetClick(EventContext context) {
        ConfigPetTypeVO vo =  HotSingleton<ConfigPetTypeMgr>.Ins.getVO(currentPetCfg.PetTypeID);
        // The pet type's isCatch value is the key of the transfer config that supplies the map and
        // coordinates.
        ConfigTransferPetVO tranVo = HotSingleton<ConfigTransferPetMgr>.Ins.getVO(vo.isCatch);
        HotSingleton<GameSceneMgr>.Ins.ChangeMap(tranVo.mapId, tranVo.tranferCoordinate[0], tranVo.tranferCoordinate[1]);
        // The window closes after the map change is requested.
        m_mainWindow.CloseWnd();
    }
    //初始化奖励列表
    void InitList()
    {
        view.m_rankList.itemRenderer = RankRender;
        // A virtual list renders only the visible rows, so RankRender is called for whichever
        // indices below numItems come into view.
        view.m_rankList.SetVirtual();
        view.m_rewardRankList.itemRenderer = RewardRender;
    }
    // 奖励列表渲染器 
    void RewardRender(int index, GObject item)
    {
        UI_petRewardItem vItem = item as UI_petRewardItem;
        ConfigPracticePetRankVO info = rewardCfgLsit[index];
        
        int rank = info.Ranking[0];
        // Ranks 1 to 3 map to controller indices 0 to 2, rank 4 maps to 3, and anything above 4
        // maps to 4; e.g. a tier whose Ranking starts at 10 uses index 4.
        if (rank <= 3)
        {
            vItem.m_rankCtr.selectedIndex = rank - 1;
        }
        else if(rank == 4){
            vItem.m_rankCtr.selectedIndex = 3;
        }
        else
        {
            vItem.m_rankCtr.selectedIndex = 4;
        }

        // Pooled children are returned first, so repeated renders of the same row do not stack
        // items.
        vItem.m_rewardList.RemoveChildrenToPool();
        
        List<List<int>> items = info.reward;
        for (int i = 0; i < info.reward.Count; i++)
        {
            UI_PublicItem itemC = (vItem.m_rewardList.AddItemFromPool()) as UI_PublicItem;

            List<int> singItem = items[i];

            // Each reward entry is a triple passed in order to CreateItemData. The resulting Item
            // is stored on the icon for onClickItem.
            Item item2 = FGUIUtils.CreateItemData(singItem[0], singItem[1], singItem[2]);
            itemC.data = item2;
            FGUIUtils.SetPublicItem(itemC, item2);
            itemC.onClick.Add(onClickItem);
        }
    }


    void onClickItem(EventContext context)
    {
         var item=context.sender.data as Item;
        HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(item.ConfigId, TipsType.NormalItem,context.data);
    }

    // 排行榜渲染器
    void RankRender(int index, GObject item) {
        RankPlayerInfo info = rankInfo[index];
        SetRankInfo(item, info);
    }

    // 添加监听
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<int>(EventID.RANK_UPDATE, UpdateRankInfo);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateDetailView);
        base.AddListener();
    }

    // 移除监听
    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<int>(EventID.RANK_UPDATE, UpdateRankInfo);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateDetailView);
        base.RemoveListener();
    }


    // 更新活动倒计时
    void UpdateDetailView()
    {
        if (!isOpen)
            return;
        activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityById(23);
        if (activityInfo != null)
        {
            view.m_isOver.selectedIndex = 0;
            // Stays 0 when Ext3 is empty, which selects the activity's own EndTime below.
            long endTime=0L;
            if (!string.IsNullOrEmpty(activityInfo.Ext3))
            {
                // Ext3 is read as a millisecond timestamp and compared with the server clock; e.g.
                // Ext3 1000 against server time 2000 marks the activity over.
                endTime = long.Parse(activityInfo.Ext3);
                if (endTime < HotSingleton<ZeroTimerManager>.Ins.ServerTime_Ms)
                {
                    view.m_isOver.selectedIndex = 1;
                }
            }
            // While the activity is still running and Ext3 has a value, the countdown ends at
            // Ext3; otherwise it uses EndTime.
            if (view.m_isOver.selectedIndex==0)
            {
                if (endTime!=0)
                {
                    view.m_timeTips.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, endTime)).FlushVars();
                }
                else
                {
                    view.m_timeTips.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime)).FlushVars();
                }
                
            }
            else
            {
                view.m_timeTips.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime)).FlushVars();

            }

        }
    }

    // 更新排行榜
    void UpdateRankInfo(int obj)
    {
        // Reads whichever ranking type the event carries, and stores rankInfo even while the panel
        // is closed.
        RankingType type = (RankingType)obj;
        rankInfo = HotSingleton<RankingModel>.Ins.GetRankingInfo(type);
        RankPlayerInfo myInfo = HotSingleton<RankingModel>.Ins.GetMyRankingInfo(type);
        if (!isOpen)
            return;
        // The board redraws only when both the list and the player's own entry exist.
        if (rankInfo != null && myInfo != null) {
            myRankInfo = myInfo;
            RefreshRankView();
        }
    }

    //刷新排行榜
    void RefreshRankView() {
        view.m_rankList.numItems = rankInfo.Count;
        RefreshMyInfo();
    }

    void RefreshMyInfo() {

        SetRankInfo(view.m_myRankInfo, myRankInfo,true);
    }

    // 设置排行榜信息
    void SetRankInfo(GObject item, RankPlayerInfo data,bool isMe=false) {

        UI_petFightRankItem rankItem = item as UI_petFightRankItem;
        // Index 0 marks the player's own row, and 1 marks every other row.
        rankItem.m_isMeCtr.selectedIndex = isMe?0:1;
        int rankIndex = -1;
        int rank = data.Rank;
        // Unlike RewardRender, rank 0 has its own index 0 and ranks 1 to 3 keep their own number.
        // Anything above 3, or negative, uses 4.
        if (rank == 0)
        {
            rankIndex = 0;

        }
        else if (rank <= 3 && rank >= 1)
        {
            rankIndex = rank;
        }
        else
        {
            rankIndex = 4;
        }
        rankItem.m_rankCtr.selectedIndex = rankIndex;

        // Each value is written to both the normal and the "my" text fields, whatever isMe is.
        rankItem.m_rankNum.text = rankItem.m_myRankNum.text = rank.ToString();
        rankItem.m_nameText.text = rankItem.m_myNameText.text =data.Name;
        rankItem.m_famNameText.text = rankItem.m_MyFamNameText.text = data.FamilyName;
        rankItem.m_petFight.text = rankItem.m_myPetFight.text = data.Value1.ToString();
    }


    // 打开界面
    public override void Show(params object[] data)
    {
        base.Show(data);
        HotSingleton<ProxyMgr>.Ins.rankingProxy.ReqRank(RankingType.PetCultivate);
        UpdateDetailView();
        // The reward tier list is sized from config on every Show, and its rows do not depend on
        // server data.
        view.m_rewardRankList.numItems = rewardCfgLsit.Count;
    }

    // 关闭界面
    public override void Close()
    {
        base.Close();
    }
}
