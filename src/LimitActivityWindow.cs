/*
 * Runs a tabbed window of limited-time activity pages, where each page is a separate sub-view
 * object that draws into the one shared UI_LimitActivityWindow. Init creates every sub-view, wires
 * tab clicks, and binds red-dot markers. AddListener and RemoveListener pass through to every
 * sub-view and also subscribe UpdateActivityBtns to the common activity-update event. Show first
 * runs tagButtonClick to show the page for the controller's current index, then hides the tabs of
 * activities that are not running, then clicks the requested tab or the first visible one. Tab
 * visibility and the page shown are coupled: hiding the selected tab clicks the first tab that is
 * still visible.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using BrinoVex;
using UI_LimitActivity;

/// <summary>
/// Every sub-view field is created only in Init, so AddListener, RemoveListener, Close and
/// tagButtonClick all assume Init has already run; calling any of them earlier dereferences null
/// fields.
/// </summary>
public class LimitActivityWindow : UIBaseViewMode
{
	/// <summary>
	/// The single generated component instance; every sub-view receives this same object in Init,
	/// so all pages share its m_tagCon controller and m_tagButton list.
	/// </summary>
	UI_LimitActivityWindow window;
	private LimitActivityCollectionView collectionView;
	private LimitActivityQuotaGiftView quotaGiftView;
	private LimitActivityQuotaGiftNewView quotaGiftNewView;
	LimitActivityPetCultivateView petCultivateView;
	LimitActivityPetDispatchView petDispatchView;
	LimitActivityPrepareBattleView prepareBattleView;
	private LimitActivityLuckyBagView luckyBagView;
	private LimitActivityLuckyBagTwoView luckyBagTwoView;
	/// <summary>
	/// The background's "isShowTime" controller. tagButtonClick resets it to index 0 before each
	/// page's Show, so a time area one page turned on does not carry over to the next page.
	/// </summary>
	private FairyGUI.Controller timeCon;
	private LimitActivityLotteryView limitActivityLotteryView;
	private LimitActivityLotteryTwoView limitActivityLotteryTwoView;
	private LimitActivityTiredToChargeView tiredToChargeView;
	private LimitWelfareLimitRegisterView limitRegisterView;
	private LimitWelfareLimitRegisterTwoView limitRegisterTwoView;
	private LimitActivityNewDiscountShop newDiscountShop;
	private ContinuousRechargeView continuousRechargeView;
	private LimitActivityJuneLotteryView juneLotteryView;
	LimitActivityGemDrawDrawView gemDrawDrawView;
	private LimitActivityQiXiChallengeView limitactivityQiXiChallengeView;
	private LimitActivityQiXiExchangeView limitActivityQiXiExchangeView;
	private LimitActivityQiXiMysteryBoxView limitActivityQiXiMysteryBoxView;
	private LimitActivityChunJieEggView limitActivityChunJieEggView;
	private LimitActivityJinjiaView limitActivityJinjiaLocalView;
	private LimitActivityGuoQingChallengeView limitActivityGuoQingChallengeView;
	private LimitActivityGuoQingExchangeView limitActivityGuoQingExchangeView;
	private LimitActivityGuoQingLotteryView limitActivityGuoQingLotteryView;
	private LimitActivityGuoQingReviewTroopsView limitActivityGuoQingReviewTroopsView;
	private LimitActivityJuneLotteryWorldBossView juneLotteryWorldBossView;
	private LimitActivityJuneLotteryWorldBossLimitView juneLotteryWorldBossLimitView;
	private LimitActivityLotteryCarnivalView limitActivityLotteryCarnivalView;

	public override string name
	{
		get
		{
			return "LimitActivityWindow";
		}
	}

	/// <summary>
	/// Must match the FairyGUI package that holds UI_LimitActivityWindow; the generated types come
	/// from the UI_LimitActivity namespace imported above.
	/// </summary>
	public override string Package
	{
		get
		{
			return "UI_LimitActivity";
		}
	}

	/// <summary>
	/// A new list is built on every read. UI_Public must be among these because Init and
	/// initRedDots cast children to UI_Public.UI_ActivityBgView and UI_Public.UI_TreeNewItem1.
	/// </summary>
	public override List<string> DependPackageList
	{
		get
		{
			List<string> list = new List<string>();
			list.Add("UI_Public");
			list.Add("UI_Activitys");
			list.Add("UI_Spine");
			list.Add("UI_LimitActivityAniIcon");
			return list;
		}
	}

	public override EUILiveModel UILiveModel
	{
		get
		{
			return EUILiveModel.HideDispose;
		}
	}

	/// <summary>
	/// Maps activity type to a page object; Init empties it before it builds the sub-views.
	/// </summary>
	Dictionary<ActivityType, object> m_dicView = new Dictionary<ActivityType, object>();

	public override void Init()
	{
		// Must come first, because every later step in Init dereferences window.
		window = getUiWindow<UI_LimitActivityWindow>();
		window.m_bg.GetChild("closeButton").onClick.Add(closeButtonClick);
		timeCon = window.m_bg.GetController("isShowTime");

		// The `as` cast yields null if the background is not a UI_ActivityBgView, and reading
		// m_cnt_resource would then throw.
		InitResource((window.m_bg as UI_Public.UI_ActivityBgView).m_cnt_resource);
		m_dicView.Clear();
		// Each sub-view is constructed and given (window, this) here, before AddListener is called
		// on it; a new page added to the window needs matching lines here, in AddListener,
		// RemoveListener and Close, and a case in tagButtonClick.
		collectionView = new LimitActivityCollectionView();
		collectionView.Init(window, this);
		quotaGiftView = new LimitActivityQuotaGiftView();
		quotaGiftView.Init(window, this);
		quotaGiftNewView = new LimitActivityQuotaGiftNewView();
		quotaGiftNewView.Init(window, this);

		newDiscountShop = new LimitActivityNewDiscountShop();
		newDiscountShop.Init(window, this);
		petCultivateView = new LimitActivityPetCultivateView();
		petCultivateView.Init(window, this);
		petDispatchView = new LimitActivityPetDispatchView();
		petDispatchView.Init(window, this);
		prepareBattleView = new LimitActivityPrepareBattleView();
		prepareBattleView.Init(window, this);
		limitActivityLotteryView = new LimitActivityLotteryView();
		limitActivityLotteryView.Init(window, this);
		limitActivityLotteryTwoView = new LimitActivityLotteryTwoView();
		limitActivityLotteryTwoView.Init(window, this);
		luckyBagView = new LimitActivityLuckyBagView();
		luckyBagView.Init(window, this);
		luckyBagTwoView = new LimitActivityLuckyBagTwoView();
		luckyBagTwoView.Init(window, this);
		tiredToChargeView = new LimitActivityTiredToChargeView();
		tiredToChargeView.Init(window, this);
		limitRegisterView = new LimitWelfareLimitRegisterView();
		limitRegisterView.Init(window, this);
		limitRegisterTwoView = new LimitWelfareLimitRegisterTwoView();
		limitRegisterTwoView.Init(window, this);
		juneLotteryView = new LimitActivityJuneLotteryView();
		juneLotteryView.Init(window, this);
		continuousRechargeView = new ContinuousRechargeView();
		continuousRechargeView.Init(window, this);
		gemDrawDrawView = new LimitActivityGemDrawDrawView();
		gemDrawDrawView.Init(window, this);
		limitactivityQiXiChallengeView = new LimitActivityQiXiChallengeView();
		limitactivityQiXiChallengeView.Init(window, this);
		limitActivityQiXiExchangeView = new LimitActivityQiXiExchangeView();
		limitActivityQiXiExchangeView.Init(window, this);
		limitActivityQiXiMysteryBoxView = new LimitActivityQiXiMysteryBoxView();
		limitActivityQiXiMysteryBoxView.Init(window, this);
		limitActivityJinjiaLocalView = new LimitActivityJinjiaView();
		limitActivityJinjiaLocalView.Init(window, this);
		limitActivityGuoQingChallengeView = new LimitActivityGuoQingChallengeView();
		limitActivityGuoQingChallengeView.Init(window, this);
		limitActivityGuoQingExchangeView = new LimitActivityGuoQingExchangeView();
		limitActivityGuoQingExchangeView.Init(window, this);
		limitActivityGuoQingLotteryView = new LimitActivityGuoQingLotteryView();
		limitActivityGuoQingLotteryView.Init(window, this);
		limitActivityGuoQingReviewTroopsView = new LimitActivityGuoQingReviewTroopsView();
		limitActivityGuoQingReviewTroopsView.Init(window, this);
		juneLotteryWorldBossView = new LimitActivityJuneLotteryWorldBossView();
		juneLotteryWorldBossView.Init(window, this);
		juneLotteryWorldBossLimitView = new LimitActivityJuneLotteryWorldBossLimitView();
		juneLotteryWorldBossLimitView.Init(window, this);
		limitActivityLotteryCarnivalView = new LimitActivityLotteryCarnivalView();
		limitActivityLotteryCarnivalView.Init(window, this);

		// The handler ignores the clicked item and reads m_tagCon.selectedIndex, so it relies on
		// the controller already holding the new index when the click event fires.
		window.m_tagButton.onClickItem.Add(tagButtonClick);
		// Runs after the sub-views exist, because one binding reaches into the pet dispatch page's
		// reward button.
		initRedDots();
	}

	/// <summary>
	/// Binds red-dot ids to the m_redpoint child of each tab item. Each tab is found by name and
	/// cast to UI_TreeNewItem1, so a renamed tab throws a null reference and a tab of another type
	/// throws an invalid cast. Some tabs, such as petCultivate, qixiExchange and jinjialocal, get
	/// no red dot here.
	/// </summary>
	private void initRedDots()
	{
		// 军备:
		RegisterRedDot(428, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("orbWarMakes")).m_redpoint);
		RegisterRedDot(429, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("resetWarMakes")).m_redpoint);
		RegisterRedDot(451, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("tiredToCharge")).m_redpoint);
		RegisterRedDot(412, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("collection")).m_redpoint);
		RegisterRedDot(413, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("quotaGift")).m_redpoint);
		RegisterRedDot(414, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("seasonWarMakes")).m_redpoint);
		RegisterRedDot(415, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("greedWarMakes")).m_redpoint);

		// 伙伴:
		RegisterRedDot(419, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("petDisPatch")).m_redpoint);
		// The only binding that is not on a tab: it targets a child named "redPoint" inside the
		// pet dispatch page's reward button.
		RegisterRedDot(417, window.m_LimitActivityPetDispatchView.m_getRewardBtn.GetChild("redPoint"));
		RegisterRedDot(416, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("prepareBattle")).m_redpoint);

		// 福利:
		RegisterRedDot(418, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("lottery")).m_redpoint);
		RegisterRedDot(498, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("lotteryTwo")).m_redpoint);
		RegisterRedDot(420, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("luckBag")).m_redpoint);
		RegisterRedDot(485, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("luckBagTwo")).m_redpoint);
		RegisterRedDot(505, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("sevenLogin")).m_redpoint);

		// ***限时类
		RegisterRedDot(433, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("quotaNewGift")).m_redpoint);
		RegisterRedDot(434, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("newDiscountShop")).m_redpoint);
		// ***稀世珍宝
		RegisterRedDot(483, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("juneLottery")).m_redpoint);
		// ***连充特惠
		RegisterRedDot(484, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("continuousRecharge")).m_redpoint);
		// ****授勋堂:
		RegisterRedDot(513, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("limitRegisterTwo")).m_redpoint);

		//宝石
		RegisterRedDot(487, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("gemActivity")).m_redpoint);
		//节日活动-七夕
		RegisterRedDot(488, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("qixiChallenge")).m_redpoint);
		RegisterRedDot(489, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("qixiBox")).m_redpoint);
		//节日活动-国庆
		RegisterRedDot(490, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("guoqingChallenge")).m_redpoint);
		RegisterRedDot(491, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("guoqingLottery")).m_redpoint);

		//节日活动-100期活动自选卡池
		RegisterRedDot(493, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("juneLotteryWorldBoss")).m_redpoint);
		RegisterRedDot(494, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("juneLotteryWorldBossLimit")).m_redpoint);
		RegisterRedDot(495, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("juneLotteryWorldBossLimit2")).m_redpoint);
		RegisterRedDot(496, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("juneLotteryWorldBossLimit3")).m_redpoint);
		RegisterRedDot(497, ((UI_Public.UI_TreeNewItem1)window.m_tagButton.GetChild("lotteryCarnival")).m_redpoint);
	}

	/// <summary>
	/// Maps the tab controller index to a page. Indexes with no case (0–3, 6, 9, 36 and up) reach
	/// default, so nothing new is shown and the controller reset above still applies. Cases 5, 16
	/// and 17 clear their red dot before showing, so the marker goes off once the tab is opened.
	/// Cases 22, 23, 26 and 27 send an activityProxy request before calling the page's Show.
	/// </summary>
	void tagButtonClick()
	{
		int index = window.m_tagCon.selectedIndex;
		// Reset before the switch so every page starts with the time area at state 0.
		timeCon.selectedIndex = 0;
		switch (index)
		{
            case 4:
			    collectionView.Show();
                break;
			case 5:
				RedDotManager.Ins.SetRedDotValue(413, false);
				quotaGiftView.Show();
				break;
            case 7:
                petCultivateView.Show();
                break;
			case 8:
				petDispatchView.Show();
				break;
            case 10:
                prepareBattleView.Show();
                break;
			case 11:
				limitActivityLotteryView.Show();
				break;
            case 12:
                luckyBagView.Show();
                break;
			case 13:
				luckyBagTwoView.Show();
				break;
			case 14:
				tiredToChargeView.Show();
				break;
			case 15:
				limitRegisterView.Show();
				break;
			case 16:
				RedDotManager.Ins.SetRedDotValue(433, false);
				quotaGiftNewView.Show(15);
				break;
			case 17:
				RedDotManager.Ins.SetRedDotValue(434, false);
				newDiscountShop.Show(16);
				break;
			case 18:
				juneLotteryView.Show();
				break;
			case 19:
				continuousRechargeView.Show();
				break;
			case 20:
				limitRegisterTwoView.Show();
				break;
			case 21:
				gemDrawDrawView.Show();
				break;
			case 22:
				ProxyMgr.Ins.activityProxy.ReqLoverRiverTask();
				limitactivityQiXiChallengeView.Show();
				break;
			case 23:
				ProxyMgr.Ins.activityProxy.ReqLoverExchangeShopInfo();
				limitActivityQiXiExchangeView.Show();
				break;
			case 24:
				limitActivityQiXiMysteryBoxView.Show();
				break;
			case 25:
				limitActivityJinjiaLocalView.Show();
				break;
			case 26:
				ProxyMgr.Ins.activityProxy.ReqNationalDayTask();
				limitActivityGuoQingChallengeView.Show();
				break;
			case 27:
				ProxyMgr.Ins.activityProxy.ReqNationalDayShopInfo();
				limitActivityGuoQingExchangeView.Show();
				break;
			case 28:
				limitActivityGuoQingLotteryView.Show();
				break;
			case 29:
				limitActivityGuoQingReviewTroopsView.Show();
				break;
			case 30:
				juneLotteryWorldBossView.Show();
				break;
			// Cases 31–33 all reuse one view object with the arguments 64, 65 and 66, so moving
			// between those three tabs calls Show again on the same instance rather than on
			// separate pages.
			case 31:
				juneLotteryWorldBossLimitView.Show(64);
				break;
			case 32:
				juneLotteryWorldBossLimitView.Show(65);
				break;
			case 33:
				juneLotteryWorldBossLimitView.Show(66);
				break;
			case 34:
				limitActivityLotteryCarnivalView.Show();
				break;
			case 35:
				limitActivityLotteryTwoView.Show();
				break;
			default:
				break;
		}

	}

	/// <summary>
	/// Order is base first, then each sub-view, then the update event. Each line here must stay
	/// paired with one in RemoveListener, or a sub-view keeps its handlers after the window closes.
	/// </summary>
	public override void AddListener()
	{
		base.AddListener();
		collectionView.AddListener();
        quotaGiftView.AddListener();
		quotaGiftNewView.AddListener();
		newDiscountShop.AddListener();
        petCultivateView.AddListener();
		petDispatchView.AddListener();
        prepareBattleView.AddListener();
		limitActivityLotteryView.AddListener();
		limitActivityLotteryTwoView.AddListener();
        luckyBagView.AddListener();
		luckyBagTwoView.AddListener();
		tiredToChargeView.AddListener();
		limitRegisterView.AddListener();
		juneLotteryView.AddListener();
		continuousRechargeView.AddListener();
		limitRegisterTwoView.AddListener();
		gemDrawDrawView.AddListener();
		limitactivityQiXiChallengeView.AddListener();
		limitActivityQiXiExchangeView.AddListener();
		limitActivityQiXiMysteryBoxView.AddListener();
		limitActivityJinjiaLocalView.AddListener();
		limitActivityGuoQingChallengeView.AddListener();
		limitActivityGuoQingExchangeView.AddListener();
		limitActivityGuoQingReviewTroopsView.AddListener();
		limitActivityGuoQingLotteryView.AddListener();
		juneLotteryWorldBossView.AddListener();
		juneLotteryWorldBossLimitView.AddListener();
		limitActivityLotteryCarnivalView.AddListener();
		// Any ACTIVITY_COMMON_UPDATE raised while the window is open refreshes tab visibility,
		// which may also switch the selected page through SetTabVisible.
		EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivityBtns);
    }

	/// <summary>
	/// Mirrors AddListener, one for one, including the event removal at the end.
	/// </summary>
	public override void RemoveListener()
	{
		base.RemoveListener();
		collectionView.RemoveListener();
        quotaGiftView.RemoveListener();
		quotaGiftNewView.RemoveListener();
		newDiscountShop.RemoveListener();
        petCultivateView.RemoveListener();
		petDispatchView.RemoveListener();
        prepareBattleView.RemoveListener();
		limitActivityLotteryView.RemoveListener();
		limitActivityLotteryTwoView.RemoveListener();
        luckyBagView.RemoveListener();
		luckyBagTwoView.RemoveListener();
		tiredToChargeView.RemoveListener();
		limitRegisterView.RemoveListener();
		juneLotteryView.RemoveListener();
		continuousRechargeView.RemoveListener();
		limitRegisterTwoView.RemoveListener();
		gemDrawDrawView.RemoveListener();
		limitactivityQiXiChallengeView.RemoveListener();
		limitActivityQiXiExchangeView.RemoveListener();
		limitActivityQiXiMysteryBoxView.RemoveListener();
		limitActivityJinjiaLocalView.RemoveListener();
		limitActivityGuoQingChallengeView.RemoveListener();
		limitActivityGuoQingExchangeView.RemoveListener();
		limitActivityGuoQingReviewTroopsView.RemoveListener();
		limitActivityGuoQingLotteryView.RemoveListener();
		juneLotteryWorldBossView.RemoveListener();
		juneLotteryWorldBossLimitView.RemoveListener();
		limitActivityLotteryCarnivalView.RemoveListener();
		EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivityBtns);
    }

	/// <summary>
	/// Shows the tab when the activity exists; otherwise it hides the tab. If the hidden tab is the
	/// list's selected item, it clicks the first visible tab so the shown page matches a live tab.
	/// Example: the list has lottery selected and TurnLottery has ended, so lottery is hidden and
	/// the first visible child, say index 0, gets onClick. If no child is visible, nothing is
	/// clicked and the old page stays.
	/// </summary>
	void SetTabVisible(GObject btn, ActivityType type)
	{
		if (ActivityModel.Ins.HasActivity(type))
		{
			btn.visible = true;
		}
		else
		{
			// Compares against the list's own selectedIndex, not m_tagCon, so this depends on the
			// list selection and the controller agreeing.
			if (window.m_tagButton.GetChildIndex(btn) == window.m_tagButton.selectedIndex)
			{
				btn.visible = false;
				for (int i = 0; i < window.m_tagButton.numChildren; i++)
				{
					if (window.m_tagButton.GetChildAt(i).visible)
					{
						window.m_tagButton.GetChildAt(i).onClick.Call();
						break;
					}
				}
			}
			else
			{
				btn.visible = false;
			}
		}
	}

	/// <summary>
	/// Called tab by tab in list order. A fallback click from one SetTabVisible call can land on a
	/// tab that a later call in the same pass hides, and that call then runs the fallback again.
	/// </summary>
	void UpdateActivityBtns()
	{
		// Hidden unconditionally, on every update, with no activity check.
		window.m_tagButton.GetChild("levelWarMakes").visible = false;

		SetTabVisible(window.m_tagButton.GetChild("orbWarMakes"), ActivityType.LimitWarMakes);
		SetTabVisible(window.m_tagButton.GetChild("resetWarMakes"), ActivityType.ReSetWarMakes);
		SetTabVisible(window.m_tagButton.GetChild("tiredToCharge"), ActivityType.TiredToCharge);
		SetTabVisible(window.m_tagButton.GetChild("collection"), ActivityType.CollectionWord);
		// On review builds quotaGift stays hidden whatever its activity state; this repeats
		// OnIosJudge's rule so an activity update cannot show it again.
		if (ConfigServiceMgr.Ins.IsIosCopyrighted() || ConfigServiceMgr.Ins.IsAndroidJudge())
		{
			window.m_tagButton.GetChild("quotaGift").visible = false;
		}
		else
		{
			SetTabVisible(window.m_tagButton.GetChild("quotaGift"), ActivityType.LimitDiscountShop);
		}
		SetTabVisible(window.m_tagButton.GetChild("seasonWarMakes"), ActivityType.SeasonWarMakes);
		SetTabVisible(window.m_tagButton.GetChild("greedWarMakes"), ActivityType.GreedWarMakes);
		SetTabVisible(window.m_tagButton.GetChild("petCultivate"), ActivityType.PetCultivate);
		SetTabVisible(window.m_tagButton.GetChild("petDisPatch"), ActivityType.PetDispatch);
		SetTabVisible(window.m_tagButton.GetChild("captureTheTreasure"), ActivityType.CaptureTheTreasure);
		SetTabVisible(window.m_tagButton.GetChild("prepareBattle"), ActivityType.FullWar);
		SetTabVisible(window.m_tagButton.GetChild("lottery"), ActivityType.TurnLottery);
		SetTabVisible(window.m_tagButton.GetChild("lotteryTwo"), ActivityType.TurnLotteryNew);
		SetTabVisible(window.m_tagButton.GetChild("luckBag"), ActivityType.LuckBag);
		SetTabVisible(window.m_tagButton.GetChild("luckBagTwo"), ActivityType.LuckBagTwo);
		SetTabVisible(window.m_tagButton.GetChild("sevenLogin"), ActivityType.LimitRegister);
		SetTabVisible(window.m_tagButton.GetChild("quotaNewGift"), ActivityType.QuotaNewGift);
		SetTabVisible(window.m_tagButton.GetChild("newDiscountShop"), ActivityType.NewDiscountShop);
		SetTabVisible(window.m_tagButton.GetChild("juneLottery"), ActivityType.JuneLottery);
		SetTabVisible(window.m_tagButton.GetChild("continuousRecharge"), ActivityType.ContinuousRecharge);
		SetTabVisible(window.m_tagButton.GetChild("limitRegisterTwo"), ActivityType.LimitRegisterTwo);
		SetTabVisible(window.m_tagButton.GetChild("gemActivity"), ActivityType.GemActivity);
		SetTabVisible(window.m_tagButton.GetChild("qixiChallenge"), ActivityType.QiXiTask);
		SetTabVisible(window.m_tagButton.GetChild("qixiExchange"), ActivityType.QiXiShop);
		SetTabVisible(window.m_tagButton.GetChild("qixiBox"), ActivityType.QiXiBox);
		SetTabVisible(window.m_tagButton.GetChild("jinjialocal"), ActivityType.Jinjia);
		SetTabVisible(window.m_tagButton.GetChild("guoqingChallenge"), ActivityType.GuoQingTask);
		SetTabVisible(window.m_tagButton.GetChild("guoqingExchange"), ActivityType.GuoQingShop);
		SetTabVisible(window.m_tagButton.GetChild("guoqingLottery"), ActivityType.GuoQingLottery);
		SetTabVisible(window.m_tagButton.GetChild("guoqingReviewTroops"), ActivityType.GuoQingReviewTroops);
		SetTabVisible(window.m_tagButton.GetChild("juneLotteryWorldBoss"), ActivityType.JuneLotteryWorldBoss);
		SetTabVisible(window.m_tagButton.GetChild("juneLotteryWorldBossLimit"), ActivityType.JuneLotteryWorldBossLimit);
		SetTabVisible(window.m_tagButton.GetChild("juneLotteryWorldBossLimit2"), ActivityType.JuneLotteryWorldBossLimit2);
		SetTabVisible(window.m_tagButton.GetChild("juneLotteryWorldBossLimit3"), ActivityType.JuneLotteryWorldBossLimit3);
		SetTabVisible(window.m_tagButton.GetChild("lotteryCarnival"), ActivityType.CarnivalLottery);

		// The collection tab's title comes from the activity data. int.Parse throws a
		// FormatException if Ext1 is not an integer string. For example, Ext1 "3" gives
		// getSetsWordName(3).
		if (ActivityModel.Ins.HasActivity(ActivityType.CollectionWord))
		{
			window.m_tagButton.GetChild("collection").asButton.title = ConfigSetsWordMgr.Ins.getSetsWordName(int.Parse(ActivityModel.Ins.GetActivityByType(ActivityType.CollectionWord).Ext1));
		}
	}


	/// <summary>
	/// data[0], if present, is a tab child index; the (int) cast throws if it was boxed as another
	/// type. Example: Show(12) clicks child 12 if it is visible after UpdateActivityBtns, otherwise
	/// the first visible child. Show() with no data keeps index -1 and always takes the
	/// first-visible path.
	/// </summary>
	public override void Show(params object[] data)
	{
		base.Show(data);
		var index = -1;
		if (null != data && data.Length >= 1)
		{
			index = (int)data[0];
			// Only index 7 is written to the controller before tagButtonClick, so the pet
			// cultivate page is shown right away. Other indexes rely on the later onClick.Call to
			// reach their page.
			if (index == 7)
			{
				window.m_tagCon.selectedIndex = 7;
			}
		}
		// Runs before tab visibility is refreshed, so it shows whatever page m_tagCon currently
		// points to, which is the earlier selection or the 7 set above.
		tagButtonClick();
		UpdateActivityBtns();
		// The bounds check guards GetChildAt against indexes out of range, including the default
		// -1.
		if (index >= 0 && index < window.m_tagButton.numChildren && window.m_tagButton.GetChildAt(index).visible)
		{
			window.m_tagButton.GetChildAt(index).onClick.Call();
		}
		else
		{
			for (int i = 0; i < window.m_tagButton.numChildren; i++)
			{
				if (window.m_tagButton.GetChildAt(i).visible)
				{
					window.m_tagButton.GetChildAt(i).onClick.Call();
					break;
				}
			}
		}
	}

	/// <summary>
	/// Closes by type through WindowManager instead of calling Close on this instance directly.
	/// </summary>
	void closeButtonClick()
	{
		WindowManager.Instance.Close<LimitActivityWindow>();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	/// <summary>
	/// Calls base first, then forwards to each sub-view, covering the same set of pages Init
	/// created.
	/// </summary>
	public override void Close()
	{
		base.Close();

		collectionView.Close();
		quotaGiftView.Close();

		petCultivateView.Close();
		petDispatchView.Close();
		prepareBattleView.Close();
		limitActivityLotteryView.Close();
		limitActivityLotteryTwoView.Close();
		luckyBagView.Close();
		luckyBagTwoView.Close();
		tiredToChargeView.Close();
		limitRegisterView.Close();
		quotaGiftNewView.Close();
		newDiscountShop.Close();
		juneLotteryView.Close();
		limitRegisterTwoView.Close();
		continuousRechargeView.Close();
		gemDrawDrawView.Close();
		limitactivityQiXiChallengeView.Close();
		limitActivityQiXiExchangeView.Close();
		limitActivityQiXiMysteryBoxView.Close();
		limitActivityJinjiaLocalView.Close();
		limitActivityGuoQingChallengeView.Close();
		limitActivityGuoQingExchangeView.Close();
		limitActivityGuoQingReviewTroopsView.Close();
		limitActivityGuoQingLotteryView.Close();
		juneLotteryWorldBossView.Close();
		juneLotteryWorldBossLimitView.Close();
		limitActivityLotteryCarnivalView.Close();
	}

	/// <summary>
	/// Runs the base handling, then hides two tabs on review builds. UpdateActivityBtns also keeps
	/// both hidden there: levelWarMakes on every update and quotaGift under the same build check.
	/// </summary>
	public override void OnIosJudge()
	{
		base.OnIosJudge();
		// ios/安卓过审版 屏蔽按钮
		if (ConfigServiceMgr.Ins.IsIosCopyrighted() || ConfigServiceMgr.Ins.IsAndroidJudge())
		{
			// 充能宝物
			window.m_tagButton.GetChild("quotaGift").visible = false;
			// 等级战备
			window.m_tagButton.GetChild("levelWarMakes").visible = false;
		}
	}

}
