/*
 * Hosts a tabbed window of beginner and limited-time activities. Init creates one sub-view per
 * tab, all sharing this window, and sets each tab's visibility from ActivityModel. Clicking a tab
 * reads m_activityCtr's selected index, takes the list child at that position and shows the
 * sub-view that matches the child's name. Show recomputes tab visibility and clicks the first
 * visible tab. AddListener, RemoveListener and Close all forward to every sub-view, so a new
 * sub-view has to be added in Init and in all three of those places.
 */
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using UI_Public;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;

public class LimitActivitiesWindow : UIBaseViewMode
{
	public override string name => "LimitActivitiesWindow";

	public override string Package => "UI_Activitys";
	
	/// <summary>
	/// A new list is built on every read; UI_Public is loaded together with this window's package.
	/// </summary>
	public override List<string> DependPackageList
	{
		get
		{
			List<string> list = new List<string>();
			list.Add("UI_Public");
			return list;
		}
	}

	public override EUILayer UILayer => EUILayer.Middle;
	public override EUILiveModel UILiveModel
	{
		get { return EUILiveModel.HideDispose; }
	}

	private UI_Activitys.UI_LimitActivitiesWindow window;
	/// <summary>
	/// 七日限时购
	/// </summary>
	private SevenDayActivityView sevenDayActivityView;
	/// <summary>
	/// 七日限时购（新）
	/// </summary>
	private SevenDayBeginnerActivityView sevenDayBeginnerActivityView;
	/// <summary>
	/// 新手7日挖矿活动
	/// </summary>
	private SevenDayDigView sevenDayDigView;
	/// <summary>
	/// 首冲
	/// </summary>
	private FirstRechargeView rechargeView;
	/// <summary>
	/// 首冲活动
	/// </summary>
	private FirstRechargeNewView firstRechargeNewView;
	/// <summary>
	/// 7日额度礼包
	/// </summary>
	private LimitActivityNewQuotaGiftView sevenDiscountShopView;

	/// <summary>
	/// Background component; it provides the close button and the resource bar container.
	/// </summary>
	private UI_ActivityBgNewView bagView;
	
	/// <summary>
	/// 周卡积分
	/// </summary>
	private NewWeeklyCardWindow newWeeklyCardWindow;
	
	/// <summary>
	/// 新手任务
	/// </summary>
	private BeginnerTaskActivityView beginnerTaskActivityView;
	/// <summary>
	/// AddListener and Close call into every sub-view, so each one has to be created here.
	/// RefreshBtns runs before the click handlers are attached.
	/// </summary>
	public override void Init()
	{
		window = getUiWindow<UI_Activitys.UI_LimitActivitiesWindow>();
		window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);
		AddBlackView();
		bagView = window.m_Bg as UI_ActivityBgNewView;
		InitResource(bagView.m_cnt_resource);
		sevenDayActivityView = new SevenDayActivityView();
		sevenDayActivityView.Init(window,this);
		sevenDayBeginnerActivityView = new SevenDayBeginnerActivityView();
		sevenDayBeginnerActivityView.Init(window,this);
		sevenDayDigView = new SevenDayDigView();
		sevenDayDigView.Init(window, this);
		rechargeView = new FirstRechargeView();
		rechargeView.Init(window,this);
		firstRechargeNewView = new FirstRechargeNewView();
		firstRechargeNewView.Init(window,this);
		sevenDiscountShopView = new LimitActivityNewQuotaGiftView();
		sevenDiscountShopView.Init(window,this);
		newWeeklyCardWindow = new NewWeeklyCardWindow();
		newWeeklyCardWindow.Init(window,this);
		beginnerTaskActivityView = new BeginnerTaskActivityView();
		beginnerTaskActivityView.Init(window,this);
		RefreshBtns();
		window.m_list_btns.onClickItem.Add(tagButtonClick);
		window.m_activityCtr.onChanged.Add(CtrChange);

		initRedDots();
	}

	/// <summary>
	/// OnIosJudge runs first because it can clear isSevenDayActivity, which the next statement
	/// reads. SevenDayDig and levelWarMakes are always hidden; the other tabs show only while
	/// ActivityModel reports their activity. weeklyCardButton visibility is not set here.
	/// </summary>
	private void RefreshBtns()
	{
		OnIosJudge();
		
		(window.m_list_btns.GetChild("SevenDayActivity") as UI_tagButton_02).visible =
			ActivityModel.Ins.isSevenDayActivity;

		(window.m_list_btns.GetChild("SevenDayDig") as UI_tagButton_02).visible = false;

		window.m_list_btns.GetChild("firstDeal").visible =
			ActivityModel.Ins.HasActivity(ActivityType.FirstRecharge);

		window.m_list_btns.GetChild("SevenDayBeginnerActivity").visible =
			ActivityModel.Ins.HasActivity(ActivityType.SevenDayBeginnerActivity);

		window.m_list_btns.GetChild("beginnerTask").visible =
			ActivityModel.Ins.HasActivity(ActivityType.BeginnerTask);

		window.m_list_btns.GetChild("beginnerTask1").visible =
			ActivityModel.Ins.HasActivity(ActivityType.BeginnerTask1);

		window.m_list_btns.GetChild("sevenRecharge").visible =
			ActivityModel.Ins.HasActivity(ActivityType.SevenRecharge);

		window.m_list_btns.GetChild("sevenDiscountShop").visible =
			ActivityModel.Ins.HasActivity(ActivityType.NewRoleDiscountShop);

		window.m_list_btns.GetChild("levelWarMakes").visible = false;
	}

	/// <summary>
	/// Binds red-dot IDs to each tab's m_redPoint. The seven-day dot is registered only if the flag
	/// is already set when Init runs.
	/// </summary>
	private void initRedDots()
	{
		RegisterRedDot(470, (window.m_list_btns.GetChild("firstDeal") as UI_tagButton_02).m_redPoint);
		RegisterRedDot(432,(window.m_list_btns.GetChild("SevenDayBeginnerActivity") as UI_tagButton_02).m_redPoint);
		RegisterRedDot(435,(window.m_list_btns.GetChild("beginnerTask") as UI_tagButton_02).m_redPoint);
		RegisterRedDot(436,(window.m_list_btns.GetChild("beginnerTask1") as UI_tagButton_02).m_redPoint);
		
		if (ActivityModel.Ins.isSevenDayActivity)
		{
			RegisterRedDot(410, (window.m_list_btns.GetChild("SevenDayActivity") as UI_tagButton_02).m_redPoint);
		}
	}

	/// <summary>
	/// Only logs the new controller index.
	/// </summary>
	private void CtrChange(EventContext context)
	{
		var index = window.m_activityCtr.selectedIndex;
		
		Zero.Log.Zero2($"index:{index}");
	}

	/// <summary>
	/// Assumes the controller's selected index matches the tab's child position. The switch keys on
	/// child names, so a tab whose name is not listed, or levelWarMakes, shows nothing.
	/// </summary>
	private void tagButtonClick(EventContext context)
	{
		var index = window.m_activityCtr.selectedIndex;
		GObject child = window.m_list_btns.GetChildAt(index);
		switch (child.name)
		{
			case "SevenDayActivity":
				setSevenDayRed(child.name);
				sevenDayActivityView.Show(child.name);
				break;
			case "SevenDayDig":
				setSevenDayRed(child.name);
				sevenDayDigView.Show(child.name);
				break;
			case "levelWarMakes":
				break;
			case "firstDeal":
				rechargeView.Show();
				break;
			case "SevenDayBeginnerActivity":
				setSevenDayRed(child.name);
				sevenDayBeginnerActivityView.Show(child.name);
				break;
			// Both beginner task tabs share one view, told apart by the argument 1 or 2.
			case "beginnerTask":
				beginnerTaskActivityView.Show(1);
				break;
			case "beginnerTask1":
				beginnerTaskActivityView.Show(2);
				break;
			case "sevenRecharge":
				firstRechargeNewView.Show();
				break;
			case "sevenDiscountShop":
				sevenDiscountShopView.Show();
				break;
			case "weeklyCardButton":
				newWeeklyCardWindow.Show();
				break;
		}
	}

	/// <summary>
	/// Clears the model flag and the matching red dot the first time a seven-day tab is opened; the
	/// dig tab has no registered dot, so only its flag is cleared.
	/// </summary>
	private void setSevenDayRed(string name)
	{
		if (name=="SevenDayActivity" && ActivityModel.Ins.isSevenDayActivityRed)
		{
			ActivityModel.Ins.isSevenDayActivityRed = false;
			RedDotManager.Ins.SetRedDotValue(410,false);
		}
		if (name=="SevenDayBeginnerActivity" && ActivityModel.Ins.isSevenDayActivityNewRed)
		{
			ActivityModel.Ins.isSevenDayActivityNewRed = false;
			RedDotManager.Ins.SetRedDotValue(432,false);
		}
		
		if (name=="SevenDayDig" && ActivityModel.Ins.isSevenDayDigActivityRed)
		{
			ActivityModel.Ins.isSevenDayDigActivityRed = false;
		}
	}
	
	/// <summary>
	/// Fires the click of the first visible tab in child order and stops there; if no tab is
	/// visible, nothing is clicked.
	/// </summary>
	public override void Show(params object[] data)
	{
		base.Show(data);
		RefreshBtns();
		for (int i = 0; i < window.m_list_btns.numChildren; i++)
		{
			if (window.m_list_btns.GetChildAt(i).visible)
			{
				window.m_list_btns.GetChildAt(i).onClick.Call();
				return;
			}
		}
	}

	/// <summary>
	/// ACTIVITY_COMMON_UPDATE re-evaluates tab visibility. Each sub-view's listeners are attached
	/// here, and RemoveListener mirrors this list one for one.
	/// </summary>
	public override void AddListener()
	{
		base.AddListener();
		EventDispatcher.AddEventListener<AckIsOpenNoviceSevenDay>(EventID.ACTIVITY_SEVENDAYOPEN_UPDATE, CheckSevenDayView);
		EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, RefreshBtns);
		sevenDayActivityView.AddListener();
		sevenDayBeginnerActivityView.AddListener();
		sevenDayDigView.AddListener();
		rechargeView.AddListener();
		firstRechargeNewView.AddListener();
		sevenDiscountShopView.AddListener();
		beginnerTaskActivityView.AddListener();
		newWeeklyCardWindow.AddListener();
	}

	public override void RemoveListener()
	{
		base.RemoveListener();
		EventDispatcher.RemoveEventListener<AckIsOpenNoviceSevenDay>(EventID.ACTIVITY_SEVENDAYOPEN_UPDATE, CheckSevenDayView);
		EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, RefreshBtns);
		sevenDayActivityView.RemoveListener();
		sevenDayBeginnerActivityView.RemoveListener();
		sevenDayDigView.RemoveListener();
		rechargeView.RemoveListener();
		firstRechargeNewView.RemoveListener();
		sevenDiscountShopView.RemoveListener();
		beginnerTaskActivityView.RemoveListener();
		newWeeklyCardWindow.RemoveListener();
	}

	/// <summary>
	/// Closes every sub-view after the base close, matching the set created in Init.
	/// </summary>
	public override void Close()
	{
		base.Close();
		sevenDayActivityView.Close();
		sevenDayBeginnerActivityView.Close();
		sevenDayDigView.Close();
		rechargeView.Close();
		firstRechargeNewView.Close();
		sevenDiscountShopView.Close();
		beginnerTaskActivityView.Close();
		newWeeklyCardWindow.Close();
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	/// <summary>
	/// When the seven-day activity reports closed, the tabs are refreshed and the child at position
	/// 3 is clicked, so this depends on the tab order in the UI package.
	/// </summary>
	private void CheckSevenDayView(AckIsOpenNoviceSevenDay info)
	{
		if (!info.IsOpen)
		{
			RefreshBtns();
			window.m_list_btns.GetChildAt(3).onClick.Call();
		}
	}

	private void closeButtonClick()
	{
		WindowManager.Instance.Close<LimitActivitiesWindow>();
	}

	/// <summary>
	/// True only when the controller is on index 7 or 8.
	/// </summary>
	public bool IsShowBeginnerView()
	{
		var index = window.m_activityCtr.selectedIndex;

		return index == 7 || index == 8;
	}

	/// <summary>
	/// Only ever clears the seven-day flag, which makes RefreshBtns hide that tab; nothing here
	/// sets the flag back to true.
	/// </summary>
	public override void OnIosJudge()
	{
		if (ConfigServiceMgr.Ins.IsIosCopyrighted()||ConfigServiceMgr.Ins.IsAndroidJudge())
		{
			ActivityModel.Ins.isSevenDayActivity = false;
		}
	}
}
