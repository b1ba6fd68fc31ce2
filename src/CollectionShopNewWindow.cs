/*
 * Hosts the points shop window, which has three tab views built on one shared UI component: the
 * shop page, a recycle view and a ransom view. It forwards listener registration to them and
 * routes tab clicks, by the m_pageType index, to a server request and the matching view's Show.
 * The limited-time tab is visible only while a LimitPointShop activity exists, and a repeating
 * timer updates its countdown. It also owns the confirm dialog used to recycle a pet or a piece of
 * equipment, which openPetConfirmView or openEquipConfirmView fills and buyOkClick submits.
 */
using FairyGUI;
using ILGame;
using System.Collections.Generic;
using UI_Shop;
using Zero;
using BrinoVex;

//积分商店
public class CollectionShopNewWindow : UIBaseViewMode
{
    private UI_CollectionShopNewWindow window;
    private bool m_hasLimitTime;
    private GTextField m_timeText;
    private FixedTimer m_activityTimer;
    private ActivityInfo m_activityInfo;
    private CollectionShopNewView shopNewView;
    private CollectionShopNewRecycleView recycleView;
    private CollectionShopNewRanSomView ransomView;

    private PetData nowSelectPet;
    private BagItem nowSelectItem;
    private ConfigLibrariesRecyleVO nowSelectRecyleVO;

    /// <summary>
    /// Currency ids for the resource bar, returned through CurrencyIds.
    /// </summary>
    private List<int> DianCang;

    public CollectionShopNewWindow()
    {
        List<int> list = new List<int>();
        list.Add(ConfigDefinitionVO.diamond);//钻石
        list.Add(ConfigDefinitionVO.CollectionPoint);//积分
        list.Add(ConfigDefinitionVO.diamond_bind);//钻石绑定
        list.Add(ConfigDefinitionVO.stone_coin);
        DianCang = list;
    }

    public override string name => nameof(CollectionShopNewWindow);

    public override string Package => "UI_Shop";

    public override List<string> DependPackageList
    {
        get
        {
            // A new list is built on each access.
            List<string> list = new List<string>();
            list.Add("UI_Public");
            return list;
        }
    }

    public override EUILiveModel UILiveModel => EUILiveModel.Normal;

    public override List<int> CurrencyIds => DianCang;

    public override void Init()
    {
        window = getUiWindow<UI_CollectionShopNewWindow>();
        // The close button and the resource bar are children of m_bg, looked up by name.
        window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
        InitResource(window.m_bg.GetChild("cnt_resource") as GComponent);
        window.m_tagButtonList.onClickItem.Add(tagButtonClick);

        //创建界面
        shopNewView = new();
        // All three views get the same UI window and this owner, so they share one component tree
        // and call back into setItemData.
        shopNewView.Init(window,this);
        recycleView = new();
        recycleView.Init(window, this);
        ransomView = new();
        ransomView.Init(window, this);

        window.m_buyNo.onClick.Add(closeConfirmView);
        window.m_buyOK.onClick.Add(buyOkClick);

        window.m_tipsButton.onClick.Add(tipsButtonClick);
    }

    private void tipsButtonClick()
    {
        HotSingleton<TipsMgr>.Ins.OpenPopup(87,PopupViewType.HelpTips, TipsType.NormalItem);
    }

    public override void AddListener()
    {
        base.AddListener();
        // The views do not register on their own. The owner forwards the call so that their
        // listeners are added and removed together with its own.
        shopNewView.AddListener(); 
        recycleView.AddListener();
        ransomView.AddListener();
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, updatePageBtns);
    }
    public override void RemoveListener()
    {
        base.RemoveListener();
        shopNewView.RemoveListener();
        recycleView.RemoveListener();
        ransomView.RemoveListener();
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, updatePageBtns);
    }
    /// <summary>
    /// 默认打开空间站
    /// </summary>
    /// <param name="data"></param>
    public override void Show(params object[] data)
    {
        base.Show(data);
        updatePageBtns();
        // The limited-time tab is opened by default while its activity exists. Otherwise the
        // regular page is opened.
        if (m_hasLimitTime)
        {
            window.m_tagButtonList.GetChild("page2").onClick.Call();
        }
        else
        {
            window.m_tagButtonList.GetChild("page1").onClick.Call();
        }
        // Runs after the simulated tab click so that the content for whatever page m_pageType now
        // selects gets loaded.
        tagButtonClick();
    }

    private void tagButtonClick()
    {
        switch (window.m_pageType.selectedIndex)
        {
            case 0://空间站
                // The request is sent first. shopNewView.Show then rebuilds right away from the
                // model's current data.
                ProxyMgr.Ins.storeProxy.ReqShopItemList((int)ShopType.LimitTimePointsShop);
                shopNewView.Show(0);//神秘商店
                break;
            case 1://积分兑换
                ProxyMgr.Ins.storeProxy.ReqShopItemList((int)ShopType.PointsShop);
                shopNewView.Show(1);//积分商店
                break;
            case 2://英雄回收
                recycleView.Show(0);
                break;
            case 3:
                recycleView.Show(1);
                break;
            case 4:
                // This page only sends a request here and makes no view Show call.
                ProxyMgr.Ins.storeProxy.ReqRedemptionPage();
                break;
        }
    }

    private void updatePageBtns()
    {
        m_hasLimitTime = HotSingleton<ActivityModel>.Ins.HasActivity(ActivityType.LimitPointShop);
        // The tab's visibility follows the activity state each time this runs, whether from Show
        // or from ACTIVITY_COMMON_UPDATE.
        window.m_tagButtonList.GetChild("page2").visible = m_hasLimitTime;

        // Looked up once per open, then cleared in Close.
        if (m_timeText == null)
        {
            m_timeText = ((GButton)window.m_tagButtonList.GetChild("page2")).GetChild("time").asTextField;
        }

        if (m_hasLimitTime)
        {
            m_activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.LimitPointShop);
            ((GButton)window.m_tagButtonList.GetChild("page2")).GetController("isShowTime").selectedIndex = 1;
            m_timeText.text = m_activityInfo.NowRemainTime.TimeFormat();
            if (m_hasLimitTime)
            {
                // Created only once. Later activity updates reuse the running timer.
                if (m_activityTimer == null)
                {
                    m_activityTimer = ZeroTimerManager.Ins.StartRepeatFixTimer(0, 1, actvityTimeDownCallBack);
                }
            }
            else
            {
                clearActivityTimer();
            }
        }
    }

    private void actvityTimeDownCallBack(FixedTimer timer)
    {
        // On each tick the text is redrawn from NowRemainTime. Ticks after the fields are cleared
        // do nothing.
        if (m_activityInfo != null && m_timeText != null)
        {
            m_timeText.text = m_activityInfo.NowRemainTime.TimeFormat();
        }
    }
    private void clearActivityTimer()
    {
        // Stopped and then set to null, so the next updatePageBtns can start a new timer.
        m_activityTimer?.Stop();
        m_activityTimer = null;
    }
    //回收-------------------------------------------------
    public void openPetConfirmView(PetData data,ConfigLibrariesRecyleVO data1)
    {
        // Index 1 of this controller shows the confirm dialog, and closeConfirmView sets it back
        // to 0.
        window.m_isShowBuyViewCon.selectedIndex = 1;
        window.m_buyName.text = data.Name;
        int num = HotSingleton<PetModel>.Ins.returnPetFightingNew(data, 2);
        window.m_buyFight.SetVar("num", num.ToString()).FlushVars();
        window.m_buyItem.GetController("qualityCon").selectedIndex = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).petQuality;
        window.m_buyItem.GetChild("itemIcon").icon = FGUIUtils.GetLoaderUrl("UI_Public", HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(data.EnemyBaseId).icon_pethead);
        window.m_buyItem.onClick.Add(buyItemClick);
        // Stored for buyOkClick, which sends the recycle request.
        nowSelectPet = data;
        nowSelectRecyleVO = data1;
    }
    private void buyItemClick(EventContext obj)
    {
        if (nowSelectPet != null)
        {
            Singleton<WindowManager>.Instance.Open<PetDetailsPopUpNewWindow>(new List<PetData> { nowSelectPet });
        }
    }
    public void openEquipConfirmView(BagItem data,ConfigLibrariesRecyleVO data1)
    {
        window.m_isShowBuyViewCon.selectedIndex = 1;
        // The equipment's Score is shown in the same power field the pet dialog uses.
        CommonConfigEquipData itemData = new CommonConfigEquipData(data, 1, 0, true);
        setItemData(window.m_buyItem, itemData);
        window.m_buyName.text = data.ItemName;
        window.m_buyFight.SetVar("num", data.Score.ToString()).FlushVars();
        nowSelectItem = data;
        nowSelectRecyleVO = data1;
    }
    private void closeConfirmView()
    {
        window.m_isShowBuyViewCon.selectedIndex = 0;
    }
    private void buyOkClick()
    {
        // Page 2 recycles a pet; every other page uses the selected equipment. If the selection is
        // missing, nothing is sent and the dialog stays open.
        if(window.m_pageType.selectedIndex == 2)
        {
            if (nowSelectPet != null && nowSelectRecyleVO!=null)
            {
                ProxyMgr.Ins.storeProxy.ReqCollectionRecovery(nowSelectRecyleVO.ID, nowSelectPet.Id);
                window.m_isShowBuyViewCon.selectedIndex = 0;
            }
        }
        else
        {
            if (nowSelectItem != null && nowSelectRecyleVO != null)
            {
                ProxyMgr.Ins.storeProxy.ReqCollectionRecovery(nowSelectRecyleVO.ID, nowSelectItem.Id);
                window.m_isShowBuyViewCon.selectedIndex = 0;
            }
        }
    }
    private void closeButtonClick()
    {
        Singleton<WindowManager>.Instance.Close<CollectionShopNewWindow>();
    }
    public override void OnDestroy()
    {
        base.OnDestroy();
    }
    public override void Close()
    {
        // Closes the views, stops the countdown and clears the cached text field, so the next Show
        // fetches the field again.
        base.Close();
        shopNewView.Close();
        recycleView.Close();
        ransomView.Close();
        clearActivityTimer();
        m_timeText = null;
    }
}
