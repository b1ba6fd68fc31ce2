/*
 * Runs the in-fight overlay of the tribe battle by caching each server acknowledgement it hears
 * about (buff levels, cooldowns, camp material, follower roster, personal record) and redrawing
 * the matching panel. Button handlers and list renderers are wired once in Init, and the event
 * listeners are added and removed in matching pairs. Cooldown seconds arrive through RefreshCool,
 * after which a one-second repeating timer counts them down locally and writes the BattleFail
 * value back into ChiefModel. The follower panel keeps outFollowDic, a map from role id to server
 * id of the rows a leader has ticked for kicking, which is rebuilt from the selected rows whenever
 * the button state is refreshed.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using ProtoVO;
using Spine.Unity;
using UI_ChiefFight;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;
using EventDispatcher = BrinoVex.EventDispatcher;

public class ChiefFightMainInfoWindow : UIBaseViewMode
{
	public override string name => "ChiefFightMainInfoWindow";
	public override string Package => "UI_ChiefFight";
	public override List<string> DependPackageList => new List<string>
	{
		"UI_Public"
	};
	public override EUILayer UILayer => EUILayer.Middle;
	public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
	public UI_ChiefFightMainInfoWindow window;

	private ChiefPointAndBuffView chiefPointAndBuffView;

	//buff主界面
	UI_BuffMainInfoCom buffMainInfoCom;
	//个人积分界面
	UI_ChiefFightMyPointRecordCom myPointCom;
	//buff界面过渡动画
	Transition mTrans;

	/// <summary>
	/// Latest buff acknowledgement, passed whole to the buff shop window; it stays null until
	/// RefreshBuff first runs.
	/// </summary>
	AckTribeBuffInfo buffCmdInfo;
	List<ConfigTribeBuffVO> buffDataList;
	AckTribeBattleCool cmdCollTimeInfo;
	AckTribeFollowRoles chiefFollowCmdInfo;
	//要踢出的成员字典
	Dictionary<int, int> outFollowDic;
	AckTribeFightInfo cmdTribeFightInfo;  // 阵营资源数
	/// <summary>
	/// The three counters hold -1 until RefreshCool first sets them; after that TimeOutCallBack
	/// lowers them once per second and clamps them at 0.
	/// </summary>
	private int battleSuccessSec = -1;
	private int battleFailSec = -1;
	private int preCountDownSec = -1;

	/// <summary>
	/// Created once by RefreshCool and nulled by clearTimer, so a later RefreshCool starts a fresh
	/// timer.
	/// </summary>
	private FixedTimer m_timer;

	/// <summary>
	/// Overwritten for each buff in RefreshBuffData with one buff id's level-to-config map.
	/// </summary>
	Dictionary<int, ConfigTribeBuffVO> tempDic;

	/// <summary>
	/// Starts true because the buff panel opens expanded, so the first arrow click plays the hide
	/// transition forward.
	/// </summary>
	private bool isShow = true;

	public override void Init()
	{
		base.Init();
		// The window must be fetched before the sub-view and InitView run, because both read its
		// child components.
		window = getUiWindow<UI_ChiefFightMainInfoWindow>();
		chiefPointAndBuffView = new ChiefPointAndBuffView();
		chiefPointAndBuffView.Init(window, this);
		InitView();
	}

	private void InitView()
	{
		InitDetailView();
		InitData();
		InitBtns();
		InitList();
		ScreenNotchCtrl.FixNotch(window.m_myPointCom, true);
		ScreenNotchCtrl.FixNotch(window.m_mainPointCom, true);
	}

	private void InitDetailView()
	{
		buffMainInfoCom = window.m_buffMainInfoCom;
		mTrans = buffMainInfoCom.m_hide;

		//初始化个人积分列表数据
		myPointCom = window.m_myPointCom;
		// Each record row is recognised by its component name; a name matching none of the
		// branches leaves its description empty.
		foreach (GObject item in myPointCom.m_list.GetChildren())
		{
			UI_ChiefFightMyPointRecordItem recordItem = item as UI_ChiefFightMyPointRecordItem;
			string itemName = recordItem.name;
			string desText = "";
			if (itemName == "occ")
			{
				desText = string.Format(FGUIUtils.GetStringByLangID(752152), ConfigTribeAlltypeVO.FlagOccupyIntegral);
			}
			else if (itemName == "battle")
			{
				desText = string.Format(FGUIUtils.GetStringByLangID(752153), ConfigTribeAlltypeVO.BattlePersonal, ConfigTribeAlltypeVO.BattlePersonalLoss);
			}
			else if (itemName == "npcBattle")
			{
				desText = string.Format(FGUIUtils.GetStringByLangID(752158), ConfigTribeAlltypeVO.NPCPersonalIntegral);
			}
			else if (itemName == "res")
			{
				desText = FGUIUtils.GetStringByLangID(752154);
			}
			else if (itemName == "doa")
			{
				desText = string.Format(FGUIUtils.GetStringByLangID(752157), ConfigTribeAlltypeVO.DonationPersonal);
			}
			recordItem.m_desTitle.text = desText;
		}
	}

	private void InitList()
	{
		// Renderers are set once here; later numItems assignments re-run them for every visible
		// row.
		buffMainInfoCom.m_info.m_BUFFDescList.itemRenderer = BuffRender;
		window.m_fellowCom.m_playList.itemRenderer = FellowRender;
	}

	/// <summary>
	/// Fires once per row each time numItems is set, so rows are re-bound to the current
	/// chiefFollowCmdInfo.Players entry.
	/// </summary>
	private void FellowRender(int index, GObject item)
	{
		UI_FellowItem fellowItem = item as UI_FellowItem;
		PBSimplePlayerInfo info = chiefFollowCmdInfo.Players[index];
		SetChiefPlayerInfo(fellowItem, info);
		fellowItem.data = info;
		fellowItem.onClick.Add(SelectFollowClick);
		fellowItem.selected = false;
		// A row whose role id and server id both match a pending kick entry has its click handlers
		// invoked, sending it through the same path as a user tap.
		if (outFollowDic.ContainsKey(info.RoleId) && outFollowDic[info.RoleId] == info.ServerId)
			fellowItem.onClick.Call();
	}

	/// <summary>
	/// Non-leaders, and a leader tapping their own row, get the row forced back to unselected;
	/// otherwise the role id is toggled in outFollowDic and SetFellowBtnState recomputes it from
	/// the selected rows.
	/// </summary>
	private void SelectFollowClick(EventContext context)
	{
		PBSimplePlayerInfo data = (context.sender as GObject).data as PBSimplePlayerInfo;
		int roleId = data.RoleId;
		if (!HotSingleton<ChiefModel>.Ins.CheckIsLeader() ||
		    roleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
		{
			(context.sender as GButton).selected = false;
			return;
		}

		if (outFollowDic.ContainsKey(roleId))
			outFollowDic.Remove(roleId);
		else
			outFollowDic.Add(roleId, data.ServerId);
		SetFellowBtnState();
	}

	private void SetChiefPlayerInfo(UI_FellowItem obj, PBSimplePlayerInfo data)
	{
		new HeadButton(obj.m_cnt_head, data);
		obj.m_nickName.text = data.RoleName;
		// ChiefId is treated as 1-based: for example, ChiefId 2 selects controller page 1.
		obj.m_campCtr.selectedIndex = data.ChiefId - 1;

		// Visibility depends on the local player's team state, not on the row's player, so every
		// row gets the same value.
		if (HotSingleton<TeamModel>.Ins.TeamId > 0 && HotSingleton<TeamModel>.Ins.IsMember())
		{
			obj.m_leaderIcon.visible = false;
		}
		else
		{
			obj.m_leaderIcon.visible = true;
		}
	}

	private void BuffRender(int index, GObject item)
	{
		UI_BUFFDescItem buffItem = item as UI_BUFFDescItem;
		ConfigTribeBuffVO configTribeBuffVO = buffDataList[index];
		int lv = configTribeBuffVO.level;
		buffItem.m_buffImg.url = FGUIUtils.GetLoaderUrl("UI_Public", configTribeBuffVO.BUFFimage);
		buffItem.m_buffLV.SetVar("color", configTribeBuffVO.colour).SetVar("lv", lv.ToString()).FlushVars();
		(item as GObject).data = buffDataList;
		(item as GObject).onClick.Add(OpenDetailBuff);
	}

	private void OpenDetailBuff(EventContext context)
	{
		var temp = (List<ConfigTribeBuffVO>)((GObject)context.sender).data;
		// MyCampMaterial comes from the last acknowledgement stored by UpdateResCount.
		Singleton<WindowManager>.Instance.Open<ChiefBuffDetailInfoWindow>(temp, cmdTribeFightInfo.MyCampMaterial,
			HotSingleton<ChiefModel>.Ins.GetMyChiefCampId());
	}

	private void BuyBuffer(EventContext context)
	{
		Log.Zero2("打开buff界面");
		Singleton<WindowManager>.Instance.Open<ChiefBuffShopWindow>(buffCmdInfo);
	}

	private void InitBtns()
	{
		buffMainInfoCom.m_buyBuffButton.onClick.Add(BuyBuffer);
		window.m_OutActivityButton.onClick.Add(OutActivity);
		buffMainInfoCom.m_aroow.onClick.Add(ShowAndHide);
		window.m_noviceBtn.onClick.Add(OpenNovice);
		window.m_tranPostClick.onClick.Add(OpenFellowView);
		window.m_fellowCom.m_outBtn.onClick.Add(OutPeopleClick);
		window.m_fellowCom.m_tranBtn.onClick.Add(FollowTranClick);
		window.m_fellowCom.m_closeBtn.onClick.Add(CloseFellow);
	}

	/// <summary>
	/// Clearing the pending kicks and re-setting numItems re-renders every row, and FellowRender
	/// resets each row to unselected.
	/// </summary>
	private void CloseFellow()
	{
		window.m_fellowCom.visible = false;
		window.m_tranTips.visible = true;
		outFollowDic.Clear();
		window.m_fellowCom.m_playList.numItems = chiefFollowCmdInfo.Players.Count;
	}

	private void FollowTranClick(EventContext context)
	{
		// A leader starts the group jump; anyone else asks to follow with flag 1, while the out
		// button uses the same request with 0.
		if (HotSingleton<ChiefModel>.Ins.CheckIsLeader())
			HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribeStartJump();
		else
			HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribeFollowJump(1);
	}

	private void OutPeopleClick(EventContext context)
	{
		if (HotSingleton<ChiefModel>.Ins.CheckIsLeader())
		{
			// The pending map is sent and then emptied, so a second press does not resend the same
			// members.
			HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribeKickFollowMember(outFollowDic);
			outFollowDic.Clear();
		}
		else
		{
			HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribeFollowJump(0);
		}
	}

	private void OpenFellowView(EventContext context)
	{
		window.m_fellowCom.visible = true;
		window.m_tranTips.visible = false;
		// Controller page 1 is the leader layout and page 0 is the member layout.
		window.m_fellowCom.m_isLeader.selectedIndex = HotSingleton<ChiefModel>.Ins.CheckIsLeader() ? 1 : 0;
		SetFellowBtnState();
	}

	private void OpenNovice()
	{
		Singleton<WindowManager>.Instance.Open<ChiefNoviceWindow>();
	}

	private void ShowAndHide()
	{
		isShow = !isShow;
		if (isShow)
			mTrans.PlayReverse();
		else
			mTrans.Play();
	}

	private void OutActivity()
	{
		HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(500001, OutCallback);
	}

	private void OutCallback()
	{
		// Exiting is allowed only when returnIsBattle reports false; otherwise the confirmation
		// does nothing.
		if (!HotSingleton<SettingModel>.Ins.returnIsBattle())
		{
			Singleton<WindowManager>.Instance.Close<ChiefFightMainInfoWindow>();
			Singleton<WindowManager>.Instance.Close<TribeTipsWindow>();
			HotSingleton<ChiefModel>.Ins.CheckTribeMapAutoMove(false);
			HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribeExit();
		}
	}

	/// <summary>
	/// Runs in Init after InitDetailView and before the renderers are attached, so the collections
	/// exist before FellowRender or any listener touches them.
	/// </summary>
	private void InitData()
	{
		buffDataList = new List<ConfigTribeBuffVO>();
		tempDic = new Dictionary<int, ConfigTribeBuffVO>();
		outFollowDic = new Dictionary<int, int>();
	}

	/// <summary>
	/// Every listener here has an identical removal in RemoveListener; keep the two lists in step.
	/// </summary>
	public override void AddListener()
	{
		EventDispatcher.AddEventListener<AckTribeBuffInfo>(EventID.ACTIVITY_CHIEFBUYBUFFUI_UPDATE, RefreshBuff);
		EventDispatcher.AddEventListener<AckTribeBattleCool>(EventID.ACTIVITY_CHIEFBATTLECOOL_UPDATE, RefreshCool);
		EventDispatcher.AddEventListener<AckTribeFightInfo>(EventID.ACTIVITY_MAPALLINFO_UPDATE, UpdateResCount);
		EventDispatcher.AddEventListener<int, int, int>(EventID.SCENE_MOVE_TO_TARGET_POINT, ShowMoveTips);
		EventDispatcher.AddEventListener<AckTribeResourceInc>(EventID.ACTIVITY_TRIBERESOURCE_UPDATE,
			RefreshResShow);
		EventDispatcher.AddEventListener<AckTribeFollowRoles>(EventID.ACTIVITY_FOLLOWPEOPLE_UPDATE, UpdateFollowPeople);
		EventDispatcher.AddEventListener<AckTribePlayerRecord>(EventID.ACTIVITY_TRIBEPLAYERRECORD_UPDATE, UpdateMyPoint);
		chiefPointAndBuffView.AddListener();
		base.AddListener();
	}

	public override void RemoveListener()
	{
		EventDispatcher.RemoveEventListener<AckTribeBuffInfo>(EventID.ACTIVITY_CHIEFBUYBUFFUI_UPDATE, RefreshBuff);
		EventDispatcher.RemoveEventListener<AckTribeBattleCool>(EventID.ACTIVITY_CHIEFBATTLECOOL_UPDATE, RefreshCool);
		EventDispatcher.RemoveEventListener<AckTribeFightInfo>(EventID.ACTIVITY_MAPALLINFO_UPDATE, UpdateResCount);
		EventDispatcher.RemoveEventListener<int, int, int>(EventID.SCENE_MOVE_TO_TARGET_POINT, ShowMoveTips);
		EventDispatcher.RemoveEventListener<AckTribeResourceInc>(EventID.ACTIVITY_TRIBERESOURCE_UPDATE,
			RefreshResShow);
		EventDispatcher.RemoveEventListener<AckTribeFollowRoles>(EventID.ACTIVITY_FOLLOWPEOPLE_UPDATE,
			UpdateFollowPeople);
		EventDispatcher.RemoveEventListener<AckTribePlayerRecord>(EventID.ACTIVITY_TRIBEPLAYERRECORD_UPDATE, UpdateMyPoint);
		chiefPointAndBuffView.RemoveListener();
		base.RemoveListener();
	}

	/// <summary>
	/// Uses the same row names as InitDetailView: "occ" shows OccupyCount × FlagOccupyIntegral (3 ×
	/// 10 = 30); "battle" shows wins × BattlePersonal minus losses × BattlePersonalLoss (4 × 5 − 1
	/// × 2 = 18); the other rows show the raw count.
	/// </summary>
	private void UpdateMyPoint(AckTribePlayerRecord obj)
	{
		foreach (GObject item in myPointCom.m_list.GetChildren())
		{
			UI_ChiefFightMyPointRecordItem recordItem = item as UI_ChiefFightMyPointRecordItem;
			string itemName = recordItem.name;
			float moneyNum = 0;
			if (itemName == "occ")
			{
				moneyNum = obj.OccupyCount * ConfigTribeAlltypeVO.FlagOccupyIntegral;
			}
			else if (itemName == "battle")
			{
				moneyNum = obj.PvpWinCount * ConfigTribeAlltypeVO.BattlePersonal -
				           obj.PvpFailCount * ConfigTribeAlltypeVO.BattlePersonalLoss;
			}
			else if (itemName == "npcBattle")
			{
				moneyNum = obj.NpcWinCount;
			}
			else if (itemName == "res")
			{
				moneyNum = obj.GetMaterial;
			}
			else if (itemName == "doa")
			{
				moneyNum = obj.DonateGetPoint;
			}
			recordItem.m_num.text = moneyNum.ToString();
		}
	}

	private void UpdateFollowPeople(AckTribeFollowRoles obj)
	{
		chiefFollowCmdInfo = obj;
		RefreshTranView();
	}

	private void RefreshTranView()
	{
		// The transfer tip shows only while the follower panel is closed and at least one follower
		// exists.
		window.m_tranTips.visible = !window.m_fellowCom.visible && chiefFollowCmdInfo.Players.Count > 0;
		window.m_fellowCom.m_playList.numItems = chiefFollowCmdInfo.Players.Count;
		if (window.m_fellowCom.visible && chiefFollowCmdInfo.Players.Count <= 0)
		{
			//所有人都下车了 保险处理一次关闭UI
			outFollowDic.Clear();
			window.m_fellowCom.visible = false;
		}

		SetFellowBtnState();
		// Shows the free seats as DeliveryNumber minus the followers, for example 10 − 3 = 7.
		window.m_fellowCom.m_teamNumText.SetVar("num",
			(ConfigTribeAlltypeVO.DeliveryNumber - chiefFollowCmdInfo.Players.Count).ToString()).FlushVars();
	}

	/// <summary>
	/// A leader's map is rebuilt from the rows that are selected and whose player is still in the
	/// roster, and the out button appears only if at least one remains; a non-leader sees the
	/// transfer button when absent from the roster and the out button when present.
	/// </summary>
	private void SetFellowBtnState()
	{
		if (HotSingleton<ChiefModel>.Ins.CheckIsLeader())
		{
			outFollowDic.Clear();
			for (int i = 0; i < window.m_fellowCom.m_playList.GetChildren().Length; i++)
			{
				GButton com = window.m_fellowCom.m_playList.GetChildAt(i) as GButton;
				PBSimplePlayerInfo playerInfo = (com.data) as PBSimplePlayerInfo;
				if (com.selected && chiefFollowCmdInfo.Players.Contains(playerInfo))
				{
					outFollowDic.Add(playerInfo.RoleId, playerInfo.ServerId);
				}
			}

			window.m_fellowCom.m_outBtn.visible = outFollowDic.Count > 0;
			return;
		}

		bool isFollow = false;
		foreach (PBSimplePlayerInfo item in chiefFollowCmdInfo.Players)
		{
			if (item.RoleId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
				isFollow = true;
		}

		window.m_fellowCom.m_tranBtn.visible = !isFollow;
		window.m_fellowCom.m_outBtn.visible = isFollow;
	}

	private void UpdateResCount(AckTribeFightInfo obj)
	{
		cmdTribeFightInfo = obj;
		window.m_buffMainInfoCom.m_haveResCount.text = ChiefUtils.SetPointTextByPoint(cmdTribeFightInfo.MyCampMaterial);
	}
	
	private void RefreshCool(AckTribeBattleCool obj)
	{
		// The cached model value passed from Show may be null before any acknowledgement has
		// arrived.
		if (obj == null)
		{
			return;
		}
		
		Log.Zero2("冷却刷新");
		Log.Zero2($"战斗开始倒计时:{obj.PreCountDown}");
		Log.Zero2($"战斗复活时间:{obj.BattleFail}");
		Log.Zero2($"战斗胜利冷却时间:{obj.BattleSuccess}");
		RefreshPreCountDown(obj.PreCountDown);
		RefreshBattleFailText(obj.BattleFail);
		RefreshBattleSuccessText(obj.BattleSuccess);

		// A positive BattleFail allows movement; TimeOutCallBack clears the flag again once the
		// count reaches 0, unless the player is a following member.
		if (obj.BattleFail > 0)
		{
			HotSingleton<TeamModel>.Ins.isCanTeribeMove = true;
		}
		
		// Only one timer runs; later acknowledgements just reset the counters it reads.
		if (m_timer == null)
		{
			m_timer = HotSingleton<BrinoVex.ZeroTimerManager>.Ins.StartRepeatFixTimer(0, 1f, TimeOutCallBack);
		}

	}

	private void RefreshBattleSuccessText(int objBattleSuccess)
	{
		battleSuccessSec = objBattleSuccess;
		// Max and value both start at the full seconds, and TweenValue then drains the bar to 0
		// over that many seconds; 0 seconds hides the group instead.
		window.m_coolingProgressBar.max = battleSuccessSec;
		window.m_coolingProgressBar.value = battleSuccessSec;
		window.m_timeText.SetVar("sec", battleSuccessSec.ToString()).FlushVars();
		window.m_coolingProgressBar.GetController("textCtr").selectedIndex = 1;
		if (battleSuccessSec == 0)
		{
			window.m_battleSuccessGroup.visible = false;
		}
		else
		{
			window.m_coolingProgressBar.TweenValue(0, battleSuccessSec);
			window.m_battleSuccessGroup.visible = true;
		}
	}

	private void RefreshBattleFailText(int objBattleFail)
	{
		battleFailSec = objBattleFail;
		window.m_battleFailTimeGroup.visible = battleFailSec > 0;
		window.m_battleFailTimeText.text = battleFailSec.ToString();
	}

	private void RefreshPreCountDown(int objPreCountDown)
	{
		preCountDownSec = objPreCountDown;
		window.m_preCountDownGroup.visible = preCountDownSec > 0;
		window.m_preCountDownTimeText.text = preCountDownSec.ToString();
	}

	/// <summary>
	/// Each tick lowers all three counters by one and clamps them at 0; for example, a
	/// pre-countdown of 3 shows 2 and then 1, and is hidden on the tick that reaches 0.
	/// </summary>
	private void TimeOutCallBack(FixedTimer obj)
	{
		preCountDownSec--;
		window.m_preCountDownGroup.visible = preCountDownSec > 0;
		if (preCountDownSec <= 0)
		{
			preCountDownSec = 0;
		}
	
		window.m_preCountDownTimeText.text = preCountDownSec.ToString();
	
		battleFailSec--;
		window.m_battleFailTimeGroup.visible = battleFailSec > 0;
		if (battleFailSec <= 0)
		{
			// At zero, movement is disallowed unless the player is a member following the team.
			if (!HotSingleton<TeamModel>.Ins.IsMemberAndFollow())
			{
				HotSingleton<TeamModel>.Ins.isCanTeribeMove = false;
			}
			
			battleFailSec = 0;
		}
		else
		{
			HotSingleton<TeamModel>.Ins.isCanTeribeMove = true;
		}
		// Writing back into the model's acknowledgement lets Show's RefreshCool resume from the
		// current value when the window reopens, and the event passes the same seconds to other
		// listeners.
		HotSingleton<ChiefModel>.Ins.ackTribeBattleCool.BattleFail = battleFailSec;
		EventID.ACTIVITY_CHIEFLECHECKMOVE_UPDATE.gameEventNotifyAll<int>(battleFailSec);
		window.m_battleFailTimeText.text = battleFailSec.ToString();
		HotSingleton<ThingMgr>.Ins.updateAllPlayTribeInfo();
	
		battleSuccessSec--;
		window.m_battleSuccessGroup.visible = battleSuccessSec > 0;
		if (battleSuccessSec <= 0)
		{
			battleSuccessSec = 0;
			window.m_timeText.SetVar("sec", "0").FlushVars();
		}
		
		window.m_timeText.SetVar("sec", battleSuccessSec.ToString()).FlushVars();
	}

	public override void Show(params object[] data)
	{
		base.Show(data);
		// Requests fresh buff, rank and record data; the answers arrive through the listeners,
		// while the cooldown display is replayed at once from the cached model value.
		HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribeBuffInfo();
		HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribePlayerPointRank();
		HotSingleton<ProxyMgr>.Ins.chiefProxy.ReqTribePlayerRecord();
		RefreshCool(HotSingleton<ChiefModel>.Ins.ackTribeBattleCool);
	}

	private void RefreshBuff(AckTribeBuffInfo obj)
	{
		buffCmdInfo = obj;
		RefreshBuffData();
		RefreshBUffList();
		Log.Zero2($"当前资源点：{buffCmdInfo.Material}");
	}

	/// <summary>
	/// For each (buff id, level) pair, level 0 looks up the level-1 config but does not list it,
	/// and any other level lists that level's config; for example, {(5,0),(7,2)} lists only buff 7
	/// at level 2.
	/// </summary>
	private void RefreshBuffData()
	{
		Dictionary<int, ConfigTribeBuffVO> dataMap = HotSingleton<ConfigTribeBuffMgr>.Ins.GetAllTab();
		buffDataList.Clear();

		foreach (KeyValueMap item in buffCmdInfo.BufferLv)
		{
			int buffId = item.AttrKey;
			tempDic = ChiefUtils.GetCfgByIndexes(dataMap, buffId);
			ConfigTribeBuffVO configTribeBuffVO = null;
			//1级无需展示
			if (item.AttrValue == 0)
			{
				configTribeBuffVO = tempDic[1];
			}
			else
			{
				configTribeBuffVO = tempDic[item.AttrValue];
				buffDataList.Add(configTribeBuffVO);
			}
		}
	}

	private void RefreshBUffList()
	{
		buffMainInfoCom.m_info.m_BUFFDescList.numItems = buffDataList.Count;
	}

	private void RefreshResShow(AckTribeResourceInc obj)
	{
	}

	private void ShowMoveTips(int arg1, int arg2, int arg3)
	{
		if (HotSingleton<TeamModel>.Ins.isCanTeribeMove)
		{
			HotSingleton<TipsMgr>.Ins.ShowLanguageTips(752061);
		}
	}

	/// <summary>
	/// Nulling the timer lets the next RefreshCool start a new one, and the movement flag is reset
	/// unless the player is a following member.
	/// </summary>
	private void clearTimer()
	{
		if (m_timer != null)
		{
			m_timer.Stop();
			m_timer = null;
		}

		if (!HotSingleton<TeamModel>.Ins.IsMemberAndFollow())
		{
			HotSingleton<TeamModel>.Ins.isCanTeribeMove = false;
		}
	}

	public override void Close()
	{
		// The timer is stopped before the base close, so no tick touches the window afterwards.
		clearTimer();
		chiefPointAndBuffView.Close();
		base.Close();
	}
}
