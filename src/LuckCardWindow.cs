/*
 * Runs the main card-draw screen. It shows the draw cost and the owned count of the draw item, a
 * list of milestone reward boxes, and a progress bar that maps LotteryCount onto those boxes. Init
 * creates the two sub-views, loads the milestone configs, and requests page data. LuckCardUpdate
 * then redraws the progress, and BagList_Update redraws only the owned count. The draw buttons
 * compare the owned-count label with the cost. When the player has too little, they show a tip and
 * open ShopWindow; otherwise they request a 1 or 10 draw. Clicking a box opens RewardPreviewView,
 * which can call back into singleCardDrawClick.
 */
using System;
using System.Collections.Generic;
using ILGame;
using FairyGUI;
using BrinoVex;

public class LuckCardWindow : UIBaseViewMode
{
    UI_LuckCard.UI_LuckCardWindow window;
    LuckCardPreviewView m_cardPreviewView;
    RewardPreviewView m_rewardPreviewView;
    List<UI_LuckCard.UI_TreasureBoxButton> m_boxs;
    List<ConfigLaijiExtraAwardVO> extraAwardVOList;
    #region Property
    public override string name { get { return "LuckCardWindow"; } }
    public override string Package { get { return "UI_LuckCard"; } }
    public override List<string> DependPackageList
    {
        get
        {
            List<string> dependlist = new List<string>();
            dependlist.Add("UI_Public");
            return dependlist;
        }
    }
    public override EUILiveModel UILiveModel
    {
        get
        {
            return EUILiveModel.Normal;
        }
    }
    #endregion
    public override void Init()
    {
        window = getUiWindow<UI_LuckCard.UI_LuckCardWindow>();
        window.m_bg.GetChild("closeButton").onClick.Add(closeBtnClick);
        window.m_shopBtn.onClick.Add(shopBtnClick);
        window.m_bagHouseBtn.onClick.Add(storeHouseBtnClick);
        window.m_cardPreviewBtn.onClick.Add(rewardCardPreview);
        window.m_tipsBtn.onClick.Add(tipsBtnClick);
        window.m_tipsBtn1.onClick.Add(tipsBtn1Click);
        window.m_singleBtn.onClick.Add(singleCardDrawClick);
        window.m_moreBtn.onClick.Add(moreCardDrawClick);
        window.m_cardView.m_closeBtn.onClick.Add(closeCardViewClick);
        m_cardPreviewView = new LuckCardPreviewView();
        // The preview views take the window components, so they are created only after getUiWindow
        // has assigned window.
        m_cardPreviewView.Init(window);

        m_rewardPreviewView = new RewardPreviewView();
        m_rewardPreviewView.Init(window, this);


        m_boxs = new List<UI_LuckCard.UI_TreasureBoxButton>();

        //资源
        InitResource((window.m_bg as UI_Public.UI_ActivityBgView).m_cnt_resource);

        //红点初始化
        initView();
        initRedDots();
    }

    public override void AddListener()
    {
        EventDispatcher.AddEventListener(EventID.LuckCardUpdate, updateView);
        EventDispatcher.AddEventListener(EventID.BagList_Update, updateItemData);
        // The reward preview's listener follows the window's own add and remove calls, and the
        // null check covers the case where Init has not run yet.
        m_rewardPreviewView?.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener(EventID.LuckCardUpdate, updateView);
        EventDispatcher.RemoveEventListener(EventID.BagList_Update, updateItemData);
        m_rewardPreviewView?.RemoveListener();
    }

    void initRedDots()
    {
        RegisterRedDot(431, window.m_bagHouseBtn.GetChild("redPoint"));
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        updateView();
    }

    void initView()
    {
        // Each laiji array holds an item id at index 0 and a required count at index 1.
        window.m_singleCostItem.m_title.text = string.Format("x{0}", ConfigAllControlVO.laiji1[1]);
        window.m_moreCostItem.m_title.text = string.Format("x{0}", ConfigAllControlVO.laiji10[1]);
        FGUIUtils.ShowItemIconById(window.m_singleCostItem.m_icon, ConfigAllControlVO.laiji1[0], IconType.PropItem);
        // All three icons, and the tip handlers below, use the item id from laiji1[0].
        FGUIUtils.ShowItemIconById(window.m_moreCostItem.m_icon, ConfigAllControlVO.laiji1[0], IconType.PropItem);
        FGUIUtils.ShowItemIconById(window.m_hasItem.m_icon, ConfigAllControlVO.laiji1[0], IconType.PropItem);
        window.m_singleCostItem.m_icon.onClick.Add(() =>
        {
            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(ConfigAllControlVO.laiji1[0], TipsType.NormalItem);
        });
        window.m_moreCostItem.m_icon.onClick.Add(() =>
        {
            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(ConfigAllControlVO.laiji1[0], TipsType.NormalItem);
        });
        window.m_hasItem.m_icon.onClick.Add(() =>
        {
            HotSingleton<ItemTipsMgr>.Ins.ShowItemTipPanel(ConfigAllControlVO.laiji1[0], TipsType.NormalItem);
        });
        window.m_boxList.itemRenderer = boxListRenderer;
        extraAwardVOList = HotSingleton<ConfigLaijiExtraAwardMgr>.Ins.getConfigLaijiExtraAwardVOList();

        HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqLuckPage();

    }

    void updateView()
    {
        // The owned-count label is refreshed first because the draw buttons parse their check from
        // it.
        updateItemData();

        window.m_boxList.numItems = extraAwardVOList.Count;
        window.m_scheduleButton.m_num.text = HotSingleton<LuckCardModel>.Ins.LotteryCount.ToString();

        // Box i is drawn at bar position start + i*dis, so all boxes are evenly spaced whatever
        // their draw counts. For example, with numbers 10, 50, 100 and 200, dis is (200-20)/3 =
        // 60, which places the boxes at 20, 80, 140 and 200.
        double start = 20;
        double end = extraAwardVOList[extraAwardVOList.Count - 1].number;
        double dis = (end - start) / (extraAwardVOList.Count - 1);
        double curvalue = 0;

        window.m_scheduleButton.max = end;
        if (HotSingleton<LuckCardModel>.Ins.LotteryCount >= end)
        {
            curvalue = end;
        }
        else if (judgeGears(HotSingleton<LuckCardModel>.Ins.LotteryCount) == 0)
        {

            // Before the first box, the bar fills linearly from 0 to start. In the example, 5
            // draws gives 20/10*5 = 10.
            curvalue = (start / extraAwardVOList[0].number) * HotSingleton<LuckCardModel>.Ins.LotteryCount;
        }
        else
        {
            int offset = judgeGears(HotSingleton<LuckCardModel>.Ins.LotteryCount);
            int offetDis = extraAwardVOList[offset].number - extraAwardVOList[offset - 1].number;
            // The position is interpolated backward from the next box. In the example, 75 draws
            // gives gear 2, a segment of 50, and 20 + 120 + (60/50)*(75-100) = 110. That lies
            // between 80 and 140.
            curvalue = (start + offset * dis + (dis / (offetDis)) * (HotSingleton<LuckCardModel>.Ins.LotteryCount - extraAwardVOList[offset].number));
        }
        window.m_scheduleButton.value = curvalue;
    }

    /// <summary>
    /// Returns the index of the first box whose number is at least num. A count equal to a box's
    /// number maps to that box. If no box qualifies it returns 0, but updateView only calls it
    /// below the last box's number.
    /// </summary>
    int judgeGears(int num)
    {
        for (int i = 0; i < extraAwardVOList.Count; i++)
        {
            if (extraAwardVOList[i].number >= num)
            {
                return i;
            }
        }
        return 0;
    }

    void updateItemData()
    {
        long ownPrice = HotSingleton<BagModel>.Ins.GetBagItemCount(ConfigAllControlVO.laiji1[0]);
        window.m_hasItem.m_title.text = ownPrice.ToString();
    }

    void boxListRenderer(int index, GObject obj)
    {
        UI_LuckCard.UI_TreasureBoxButton item = obj as UI_LuckCard.UI_TreasureBoxButton;
        if (index < extraAwardVOList.Count)
        {
            ConfigLaijiExtraAwardVO vo = extraAwardVOList[index];
            int state = HotSingleton<LuckCardModel>.Ins.GetRewardState(vo.id);
            item.m_effectCtrl.selectedIndex = state;
            // The first five boxes get their own quality page, and every later box reuses page 4.
            if (index < 5)
            {
                item.m_boxQuityCon.selectedIndex = index;
            }
            else
            {
                item.m_boxQuityCon.selectedIndex = 4;
            }
            item.title = vo.number.ToString();
            item.data = vo;
            // Each box keeps its VO in data, and onClickRewardBox reads it back from the sender.
            item.onClick.Add(onClickRewardBox);
        }
    }

    void shopBtnClick()
    {
        Singleton<WindowManager>.Instance.Open<LuckCardStoreWindow>();
    }

    void storeHouseBtnClick()
    {
        Singleton<WindowManager>.Instance.Open<RewardStoreHouseWindow>();
    }

    /// <summary>
    /// Page 1 of the panel controller shows the card view, and closeCardViewClick switches back to
    /// page 0.
    /// </summary>
    void rewardCardPreview()
    {
        window.m_panelCtrl.selectedIndex = 1;
    }


    void closeCardViewClick()
    {
        window.m_panelCtrl.selectedIndex = 0;
    }


    void tipsBtnClick()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(15);
    }
    void tipsBtn1Click()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(81);
    }

    void onClickRewardBox(EventContext obj)
    {
        ConfigLaijiExtraAwardVO vo = (obj.sender as GObject).data as ConfigLaijiExtraAwardVO;
        m_rewardPreviewView.Show(vo);
    }
    //激活单抽按钮
    public void singleCardDrawClick()
    {
        // The owned amount is taken from the label text that updateItemData writes, not queried
        // from the bag again.
        if (int.Parse(window.m_hasItem.m_title.text) < ConfigAllControlVO.laiji1[1])
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70087);
            Singleton<WindowManager>.Instance.Open<ShopWindow>(1);
        }
        else
        {
            HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqLottery(1);
        }
    }

    //激活10连抽按钮
    void moreCardDrawClick()
    {
        if (int.Parse(window.m_hasItem.m_title.text) < ConfigAllControlVO.laiji10[1])
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70087);
            Singleton<WindowManager>.Instance.Open<ShopWindow>(1);
        }
        else
        {
            HotSingleton<ProxyMgr>.Ins.luckCardProxy.ReqLottery(10);
        }
    }

    void closeBtnClick()
    {
        Singleton<WindowManager>.Instance.Close<LuckCardWindow>();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void Close()
    {
        base.Close();
    }
}
