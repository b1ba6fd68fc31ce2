/*
 * Drives the Gold Cup event window: sign-up and battle records, the points ranking, the knockout
 * bracket, the champion hall per PVP type, the reward display and the format vote with its
 * schedule forecast. Init binds list renderers and click handlers once, and AddListener subscribes
 * the update methods to server responses. Show sends the first requests, and tab clicks request
 * the data for the selected tab. Each response handler fills a shared list or dictionary and then
 * sets a list's numItems, which makes FairyGUI call the matching renderer, so the data must be
 * stored before numItems is set. nowPvpType, isLeader and ackGoldCupVoteInfo carry state from one
 * handler to the renderers and click handlers that read it later.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using UI_QuarterlyGameEvents;
using UnityEngine;
using ProtoVO;
using UI_Public;
using BrinoVex;
using Object = UnityEngine.Object;
using Random = System.Random;
public class GlodCupWindow: UIBaseViewMode
{
    UI_GlodCupWindow window;
	
	/// <summary>
	/// 排名View
	/// </summary>
	UI_GlodCupRankingView rankingView;

	/// <summary>
	/// 奖励展示View
	/// </summary>
	private UI_GlodCupAwardShowView awardView;

	/// <summary>
	/// 我的战报集合
	/// </summary>
	List<PBGoldCupReport> quarterReportList = new List<PBGoldCupReport>();

	/// <summary>
	/// 冠军歌甫View
	/// </summary>
	private UI_GlodCupGameHistoryChampionView championView;

	/// <summary>
	/// 投票赛程预测
	/// </summary>
	private UI_GlodCupVoteView glodCupVoteView;

	/// <summary>
	/// 金杯赛赛程预测
	/// </summary>
	private UI_GlodCupForecastView glodCupForecastView;

	/// <summary>
	/// Points ranking rows from RankingModel, replaced on each GlodCup rank update and read by
	/// integralRankListRenderer.
	/// </summary>
	List<RankPlayerInfo> rankPlayerInfo = new List<RankPlayerInfo>();
	/// <summary>
	/// 奖励战士结果item
	/// </summary>
	List<ConfigGoldRewardVO> thirtyTwoAwardList = new List<ConfigGoldRewardVO>();
	/// <summary>
	/// 当前排名的类型
	/// </summary>
	int nowPvpType = 0;
	/// <summary>
	/// 票选信息
	/// </summary>
	AckGoldCupVoteInfo ackGoldCupVoteInfo;
	UI_GlodCupApplyView glodCupApplyView;
	/// <summary>
	/// Sum of every entry in Votes, used as the progress maximum in voteListRenderer so each bar
	/// shows that format's share of all votes.
	/// </summary>
	int ackGoldCupVoteNum;
	public override string name => "GlodCupWindow";
	public override string Package => "UI_QuarterlyGameEvents";
	public override List<string> DependPackageList
	{
		get
		{
			// A new list is built on every read, so callers cannot change what later reads return.
			List<string> list = new List<string>();
			list.Add("UI_Public");
			return list;
		}
	}
	public override EUILiveModel UILiveModel => EUILiveModel.Normal;

	public override void Init()
	{
		window = getUiWindow<UI_GlodCupWindow>();
		var bg  =	window.m_Bg as UI_BgPublicView;
		bg.m_closeButton.onClick.Add(OnClickClose);
		quarterReportList = new List<PBGoldCupReport>();
		rankPlayerInfo = new List<RankPlayerInfo>();
		glodCupApplyView = window.m_GlodCupApplyView;
		glodCupApplyView.m_applyButton.onClick.Add(enterGameButtonClick);
		glodCupApplyView.m_cancelButton.onClick.Add(cancelButtonClick);
		window.m_tagList.onClickItem.Add(tagListButtonClick);
		
		//排名的View
		rankingView = window.m_GlodCupRankingView;
		rankingView.m_IntegralList.itemRenderer = integralRankListRenderer;
		rankingView.m_thirtyTwoList.itemRenderer = rankingThirtyTwoListRender;
		rankingView.m_thirtyTwoList.SetVirtual();
		rankingView.m_sixteenList.itemRenderer = rankingSixteenListRenderer;
		rankingView.m_eightList.itemRenderer = rankingEightListRenderer;
		rankingView.m_semiFinalsList.itemRenderer = rankingSemiFinalsListRenderer;
		rankingView.m_finalList.itemRenderer = rankingViewFinalListRenderer;
		rankingView.m_threeAndFourList.itemRenderer = rankingThreeAndFourListRenderer;
		
		glodCupApplyView.m_warCommuniqueList.itemRenderer = warCommuniqueListRenderer;
		glodCupApplyView.m_recordButton.onClick.Add(recordButtonClick);

		window.m_pvpTypeList.onClickItem.Add(pvpTypeListClick);
		championView = window.m_GlodCupGameHistoryChampionView;
		championView.m_champoinItemList.itemRenderer = champoinItemListRenderer;
		championView.m_champoinItemTwoList.itemRenderer = champoinItemTwoListRenderer;
		championView.m_champoinItemFiveList.itemRenderer = champoinItemFiveListRenderer;
		championView.m_champoinItemThreeList.itemRenderer = champoinItemThreeListRenderer;
		//四场 二场 五场 三场
		window.m_tagList.GetChildAt(1).visible = false;
		window.m_tagList.GetChildAt(2).visible = false;
		window.m_tagList.GetChildAt(5).visible = false;
		window.m_tagList.GetChildAt(6).visible = false;

		awardView = window.m_AwardShowView;
		awardView.m_ThreeTwoAward.itemRenderer = awardShowViewThreeTwoRenderer;
		window.m_tipsButton.onClick.Add(tipsBtnClick);
		glodCupVoteView = window.m_GlodCupVoteView;
		glodCupVoteView.m_voteList.itemRenderer = voteListRenderer;
		glodCupForecastView = window.m_GlodCupForecastView;
	}

	/// <summary>
	/// Champion hall tab switch: tab index i shows goldCupChampionDic key i+1. Tab 0 uses the
	/// single-member list, 1 the two-member list, 2 the five-member list and 3 the three-member
	/// list.
	/// </summary>
	private void pvpTypeListClick()
	{
		int selectIndex = window.m_pvpType.selectedIndex;
		championView.m_pvpType.selectedIndex = selectIndex;
		// m_isShowList page 0 shows the list and page 1 the empty state, chosen when the key is
		// missing or its list is empty.
		if (goldCupChampionDic.ContainsKey(selectIndex + 1))
		{
			if (goldCupChampionDic[selectIndex + 1].Count > 0)
			{
				championView.m_isShowList.selectedIndex = 0;
			}
			else
			{
				championView.m_isShowList.selectedIndex = 1;
			}
		}
		else
		{
			championView.m_isShowList.selectedIndex = 1;
		}
		if (selectIndex == 0)
		{
			championView.m_champoinItemList.numItems = goldCupChampionDic.ContainsKey(selectIndex + 1)?goldCupChampionDic[selectIndex + 1].Count:0;
		}
		else if (selectIndex == 1)
		{
			championView.m_champoinItemTwoList.numItems = goldCupChampionDic.ContainsKey(selectIndex + 1) ? goldCupChampionDic[selectIndex + 1].Count : 0;
		}
		else if (selectIndex == 2)
		{
			championView.m_champoinItemFiveList.numItems = goldCupChampionDic.ContainsKey(selectIndex + 1) ? goldCupChampionDic[selectIndex + 1].Count : 0;
		}
		else
		{
			championView.m_champoinItemThreeList.numItems = goldCupChampionDic.ContainsKey(selectIndex + 1) ? goldCupChampionDic[selectIndex + 1].Count : 0;
		}
	}

	/// <summary>
	/// 点击提示
	/// </summary>
	private void tipsBtnClick()
	{

		// Opens help popup 62 as a help tip.
		TipsMgr.Ins.OpenPopup(62, PopupViewType.HelpTips,TipsType.NormalItem);
	}

	private void initRedDots()
	{
	}

	/// <summary>
	/// 排名32的更新
	/// </summary>
	/// <param name="index"></param>
	/// <param name="obj"></param>
	private void rankingThirtyTwoListRender(Int32 index, GObject obj)
	{
		// The virtual list has 16 rows, and each row shows two bracket slots, Index 2*row+1 on the
		// left and 2*row+2 on the right (row 0 gives 1 and 2, row 15 gives 31 and 32).
		UI_glodCupthirtyTwoButton scheduleItem = obj as UI_glodCupthirtyTwoButton;
		if (topThirtyTwoDic.ContainsKey(index * 2+1))
		{
			PBGoldCupTop pbGoldCupTop = topThirtyTwoDic[index * 2+1];
			scheduleItem.m_leftTitle.text = pbGoldCupTop.Player.RoleName;
			scheduleItem.m_leftTitle.data = pbGoldCupTop.Player;
		}
		else
		{
			// An empty slot shows text 71263 and gets null data, so glodCupRankingButtonClick
			// ignores clicks on it.
			scheduleItem.m_leftTitle.text = FGUIUtils.FormatStringByLangID(71263);
			scheduleItem.m_leftTitle.data = null;
		}

		if (topThirtyTwoDic.ContainsKey(index * 2 + 2))
		{
			PBGoldCupTop pbGoldCupTop = topThirtyTwoDic[index * 2 + 2];
			scheduleItem.m_rightTitle.text = pbGoldCupTop.Player.RoleName;
			scheduleItem.m_rightTitle.data = pbGoldCupTop.Player;
		}
		else
		{
			scheduleItem.m_rightTitle.text = FGUIUtils.FormatStringByLangID(71263);
			scheduleItem.m_rightTitle.data = null;
		}
		scheduleItem.m_leftTitle.onClick.Add(glodCupRankingButtonClick);
		scheduleItem.m_rightTitle.onClick.Add(glodCupRankingButtonClick);
	}

	private void rankingSixteenListRenderer(Int32 index, GObject obj)
	{
		UI_scheduleItem scheduleItem = obj as UI_scheduleItem;
		if (topSixteenDic.ContainsKey(index+1))
		{
			PBGoldCupTop pbGoldCupTop = topSixteenDic[index + 1];
			scheduleItem.m_name.text = pbGoldCupTop.Player.RoleName;
			// Status from the server picks the win/lose page of the item.
			scheduleItem.m_isWin.selectedIndex = pbGoldCupTop.Status;
			scheduleItem.data = pbGoldCupTop.Player;
		}
		else
		{
			scheduleItem.m_name.text = FGUIUtils.FormatStringByLangID(71263);
			scheduleItem.data = null;
		}
		scheduleItem.onClick.Add(glodCupRankingButtonClick);
		
	}

	private void rankingEightListRenderer(Int32 index, GObject obj)
	{
		UI_scheduleItem scheduleItem = obj as UI_scheduleItem;
		if (dataDic.ContainsKey(index + 1))
		{
			PBGoldCupTop pbGoldCupTop = dataDic[index + 1];
			scheduleItem.m_name.text = pbGoldCupTop.Player.RoleName;
			scheduleItem.m_isWin.selectedIndex = pbGoldCupTop.Status;
			scheduleItem.data = pbGoldCupTop.Player;
		}
		else
		{
			scheduleItem.m_name.text = FGUIUtils.FormatStringByLangID(71263);
			scheduleItem.data = null;
		}
		scheduleItem.onClick.Add(glodCupRankingButtonClick);
	}

	private void rankingSemiFinalsListRenderer(Int32 index, GObject obj)
	{
		UI_scheduleItem scheduleItem = obj as UI_scheduleItem;
		if (topFourDic.ContainsKey(index + 1))
		{
			PBGoldCupTop pbGoldCupTop = topFourDic[index + 1];
			scheduleItem.m_name.text = pbGoldCupTop.Player.RoleName;
			scheduleItem.m_isWin.selectedIndex = pbGoldCupTop.Status;
			// Status 2 also turns on the third-place marker in the semifinal slot.
			scheduleItem.m_isShowThird.selectedIndex = pbGoldCupTop.Status == 2?1:0;
			scheduleItem.data = pbGoldCupTop.Player;

		}
		else
		{
			scheduleItem.m_name.text = FGUIUtils.FormatStringByLangID(71263);
			scheduleItem.data = null;
		}
		scheduleItem.onClick.Add(glodCupRankingButtonClick);
	}

	private void rankingViewFinalListRenderer(Int32 index, GObject obj)
	{
		UI_scheduleItem scheduleItem = obj as UI_scheduleItem;
		if (topTwoDic.ContainsKey(index + 1))
		{
			PBGoldCupTop pbGoldCupTop = topTwoDic[index + 1];
			scheduleItem.m_name.text = pbGoldCupTop.Player.RoleName;
			scheduleItem.m_isWin.selectedIndex = pbGoldCupTop.Status;
			scheduleItem.data = pbGoldCupTop.Player;
		}
		else
		{
			scheduleItem.data = null;
			scheduleItem.m_name.text = FGUIUtils.FormatStringByLangID(71263);
		}
		scheduleItem.onClick.Add(glodCupRankingButtonClick);
	}

	private void rankingThreeAndFourListRenderer(Int32 index, GObject obj)
	{
		UI_scheduleItem scheduleItem = obj as UI_scheduleItem;
		if (threeOrFour.ContainsKey(index + 1))
		{
			PBGoldCupTop pbGoldCupTop = threeOrFour[index + 1];
			scheduleItem.m_name.text = pbGoldCupTop.Player.RoleName;
			scheduleItem.m_isWin.selectedIndex = pbGoldCupTop.Status;
			scheduleItem.data = pbGoldCupTop.Player;
		}
		else
		{
			scheduleItem.data = null;
			scheduleItem.m_name.text = FGUIUtils.FormatStringByLangID(71263);
		}
		scheduleItem.onClick.Add(glodCupRankingButtonClick);
	}

	/// <summary>
	/// 排名更新
	/// </summary>
	Dictionary<int, PBGoldCupTop> topThirtyTwoDic = new Dictionary<int, PBGoldCupTop>();
	
	Dictionary<int, PBGoldCupTop> topSixteenDic = new Dictionary<int, PBGoldCupTop>();

	/// <summary>
	/// Slots for the round of eight, read by rankingEightListRenderer.
	/// </summary>
	Dictionary<int, PBGoldCupTop> dataDic = new Dictionary<int, PBGoldCupTop>();
	
	Dictionary<int, PBGoldCupTop> topFourDic = new Dictionary<int, PBGoldCupTop>();
	
	Dictionary<int, PBGoldCupTop> topTwoDic = new Dictionary<int, PBGoldCupTop>();
	
	/// <summary>
	/// Slots for the third/fourth place match.
	/// </summary>
	Dictionary<int, PBGoldCupTop> threeOrFour = new Dictionary<int, PBGoldCupTop>();
	/// <summary>
	/// Copies each round into its dictionary by Index and then sets that round's fixed row count
	/// (16, 16, 8, 4, 2), which redraws the list. A null response changes nothing.
	/// </summary>
	public void rankingViewUpdateView(AckGoldCupTop data)
	{
		if (data != null)
		{
			for (int i = 0; i < data.TopThirtyTwo.Count; i++)
			{
				topThirtyTwoDic[data.TopThirtyTwo[i].Index] = data.TopThirtyTwo[i];
			}

			rankingView.m_thirtyTwoList.numItems = 16;
			
			for (int i = 0; i < data.TopSixteen.Count; i++)
			{
				topSixteenDic[data.TopSixteen[i].Index] = data.TopSixteen[i];
			}

			rankingView.m_sixteenList.numItems = 16;


			for (int i = 0; i < data.TopEight.Count; i++)
			{
				dataDic[data.TopEight[i].Index] = data.TopEight[i];
			}

			rankingView.m_eightList.numItems = 8;	
			
			for (int i = 0; i < data.TopFour.Count; i++)
			{
				topFourDic[data.TopFour[i].Index] = data.TopFour[i];
			}
			rankingView.m_semiFinalsList.numItems = 4;
			for (int i = 0; i < data.TopTwo.Count; i++)
			{
				topTwoDic[data.TopTwo[i].Index] = data.TopTwo[i];
			}
			rankingView.m_finalList.numItems = 2;

			for (int i = 0; i < data.ThreeAndFour.Count; i++)
			{
				threeOrFour[data.ThreeAndFour[i].Index] = data.ThreeAndFour[i];
				// The third/fourth list gets its count only inside the loop, so it stays unchanged
				// when ThreeAndFour is empty.
				rankingView.m_threeAndFourList.numItems = 2;
			}

			// Switches the ranking view to the bracket page; updateRankView switches it back to
			// page 0.
			rankingView.m_isState.selectedIndex = 1;
		}
	}
	
	
	
	private void glodCupRankingButtonClick(EventContext obj)
	{
		// Slot data is the PBSimplePlayerInfo set by the bracket renderers, or null for an empty
		// slot.
		PBSimplePlayerInfo pBGoldCupPlayer = obj.sender.data as PBSimplePlayerInfo;
		if (pBGoldCupPlayer != null)
		{
			WindowManager.Instance.Open<RoleDetailsWindow>(pBGoldCupPlayer);
		}
	}

	/// <summary>
	/// Sends the request for the selected tab: 1 for the points ranking, 2 for the bracket, 4 for
	/// the champion hall. Other tabs send nothing here; their data comes from the requests made in
	/// Show.
	/// </summary>
	private void tagListButtonClick()
	{
		switch (window.m_tagCon.selectedIndex)
		{
			case 1:
				ProxyMgr.Ins.rankingProxy.ReqRank(RankingType.GlodCup);
				break;
			case 2:
				ProxyMgr.Ins.quarterlyProxy.ReqGoldCupTop();
				break;
			case 4:
				ProxyMgr.Ins.quarterlyProxy.ReqGoldCupChampion();
				break;
			case 0:
			case 3:
			case 5:
			default:
				break;
		}
	}

	/// <summary>
	/// 战斗赛
	/// </summary>
	/// <param name="index"></param>
	/// <param name="obj"></param>
	private void warCommuniqueListRenderer(Int32 index, GObject obj)
	{
		UI_warCommuniqueItem warCommuniqueItem = obj as UI_warCommuniqueItem;
		if (index < quarterReportList.Count)
		{
			PBGoldCupReport pBGoldCupReport = quarterReportList[index];
			// Time is divided by 1000 before Utils.ConvertIntToDateTime, so the report field is in
			// a unit 1000 times finer than that helper takes.
			warCommuniqueItem.m_timeText.text = Utils.ConvertIntToDateTime(pBGoldCupReport.Time / 1000).ToString();
			warCommuniqueItem.m_battleMes.SetVar("name", pBGoldCupReport.Enemy).FlushVars();
			warCommuniqueItem.m_isWin.selectedIndex = pBGoldCupReport.IsWin ? 1 : 0;
			warCommuniqueItem.m_result.SetVar("num", pBGoldCupReport.Point.ToString()).FlushVars();
		}
	}

	private void recordButtonClick()
	{
		
		// Toggles the record panel between page 0 and page 1.
		glodCupApplyView.m_isShowRecordCon.selectedIndex = glodCupApplyView.m_isShowRecordCon.selectedIndex == 0 ? 1 : 0;
	}

	/// <summary>
	/// 四场
	/// </summary>
	/// <param name="index"></param>
	/// <param name="obj"></param>
	private void champoinItemListRenderer(Int32 index, GObject obj)
	{
		UI_champoinItem champoinItem = obj as UI_champoinItem;
		if (goldCupChampionDic != null && goldCupChampionDic.ContainsKey(1))
		{
			List<PBGoldCupChampion> pbGoldCupChampions = goldCupChampionDic[1];
			champoinItem.m_rank.SetVar("num", pbGoldCupChampions[index].Session.ToString()).FlushVars();
			// Rows in this list show only the first member of the champion entry.
			champoinItem.m_roleName.text = pbGoldCupChampions[index].Members[0].RoleName;
			champoinItem.m_level.text = pbGoldCupChampions[index].Members[0].ServerName;
			// Models are cached in modelDic by row+1 and reused with SetAnimation, so a
			// re-rendered row swaps the animation instead of adding another model.
			if (modelDic.ContainsKey(index+1))
			{
				modelDic[index + 1].SetAnimation((uint)PlayerModel.Ins.getPlayerModel(pbGoldCupChampions[index].Members[0]));	
			}
			else
			{
				modelDic[index+1] = AddAnimator((uint)PlayerModel.Ins.getPlayerModel(pbGoldCupChampions[index].Members[0]), champoinItem.m_petModel);	
			}
			champoinItem.m_showTime.text = Utils.ConvertIntToDateTime(pbGoldCupChampions[index].Time / 1000).ToString();
		}
	}

	/// <summary>
	/// 二场
	/// </summary>
	/// <param name="index"></param>
	/// <param name="obj"></param>
	private void champoinItemTwoListRenderer(Int32 index, GObject obj)
	{
		UI_champoinTwoItem champoinItem = obj as UI_champoinTwoItem;
		if (goldCupChampionDic != null && goldCupChampionDic.ContainsKey(2))
		{
			List<PBGoldCupChampion> pbGoldCupChampions = goldCupChampionDic[2];
			champoinItem.m_rank.SetVar("num", pbGoldCupChampions[index].Session.ToString()).FlushVars();
			// Cache key for a member is 100 + row*2 + member, so row 0 uses 100 and 101 and row 1
			// uses 102 and 103.
			int perPageNum = index * 2;
			// The inner renderer is reassigned on every row render and captures this row's index
			// and list; it must be set before numItems, because setting numItems is what runs it.
			champoinItem.m_modelList.itemRenderer = (int index1, GObject obj1) =>
			{
				UI_champoinModelDataItem modelDataItem = obj1 as UI_champoinModelDataItem;
				modelDataItem.m_roleName.text = pbGoldCupChampions[index].Members[index1].RoleName;
				modelDataItem.m_level.text = pbGoldCupChampions[index].Members[index1].ServerName;
				if (modelDic.ContainsKey(index1+100+perPageNum))
				{
					modelDic[index1 + 100 + perPageNum].SetAnimation((uint)PlayerModel.Ins.getPlayerModel(pbGoldCupChampions[index].Members[index1]));
				}
				else
				{
					modelDic[index1 + 100 + perPageNum] = AddAnimator((uint)PlayerModel.Ins.getPlayerModel(pbGoldCupChampions[index].Members[index1]), modelDataItem.m_petModel);
				}
			};
			champoinItem.m_modelList.numItems = pbGoldCupChampions[index].Members.Count;
			champoinItem.m_showTime.text = Utils.ConvertIntToDateTime(pbGoldCupChampions[index].Time / 1000).ToString();
		}
	}

	/// <summary>
	/// 五场
	/// </summary>
	/// <param name="index"></param>
	/// <param name="obj"></param>
	private void champoinItemFiveListRenderer(Int32 index, GObject obj)
	{
		UI_champoinThreeItem champoinItem = obj as UI_champoinThreeItem;
		if (goldCupChampionDic != null && goldCupChampionDic.ContainsKey(3))
		{
			List<PBGoldCupChampion> pbGoldCupChampions = goldCupChampionDic[3];
			champoinItem.m_rank.SetVar("num", pbGoldCupChampions[index].Session.ToString()).FlushVars();
			// Cache key for a member is 300 + row*5 + member; for example, row 1 member 2 gives
			// 307.
			int perPageNum = index * 5;
			champoinItem.m_modelList.itemRenderer = (int index1, GObject obj1) =>
			{
				UI_champoinModelDataItem modelDataItem = obj1 as UI_champoinModelDataItem;
				modelDataItem.m_roleName.text = pbGoldCupChampions[index].Members[index1].RoleName;
				modelDataItem.m_level.text = pbGoldCupChampions[index].Members[index1].ServerName;
				if (modelDic.ContainsKey(index1+300+perPageNum))
				{
					modelDic[index1 + 300 + perPageNum].SetAnimation((uint)PlayerModel.Ins.getPlayerModel(pbGoldCupChampions[index].Members[index1]));
				}
				else
				{
					modelDic[index1 + 300 + perPageNum] = AddAnimator((uint)PlayerModel.Ins.getPlayerModel(pbGoldCupChampions[index].Members[index1]), modelDataItem.m_petModel);
				}
			};
			champoinItem.m_modelList.numItems = pbGoldCupChampions[index].Members.Count;
			champoinItem.m_showTime.text = Utils.ConvertIntToDateTime(pbGoldCupChampions[index].Time / 1000).ToString();
		}
	}

	/// <summary>
	/// 三场
	/// </summary>
	/// <param name="index"></param>
	/// <param name="obj"></param>
	private void champoinItemThreeListRenderer(Int32 index, GObject obj)
	{
		UI_champoinFourItem champoinItem = obj as UI_champoinFourItem;
		if (goldCupChampionDic != null && goldCupChampionDic.ContainsKey(4))
		{
			List<PBGoldCupChampion> pbGoldCupChampions = goldCupChampionDic[4];
			champoinItem.m_rank.SetVar("num", pbGoldCupChampions[index].Session.ToString()).FlushVars();
			// Uses negative keys, -1 - row*3 - member, so they never overlap the other lists'
			// cached models (row 1 member 0 gives -4).
			int perPageNum = index * 3;
			champoinItem.m_modelList.itemRenderer = (int index1, GObject obj1) =>
			{
				UI_champoinModelDataItem modelDataItem = obj1 as UI_champoinModelDataItem;
				modelDataItem.m_roleName.text = pbGoldCupChampions[index].Members[index1].RoleName;
				modelDataItem.m_level.text = pbGoldCupChampions[index].Members[index1].ServerName;
				if (modelDic.ContainsKey(-1 - index1 - perPageNum))
				{
					modelDic[-1 - index1 - perPageNum].SetAnimation((uint)PlayerModel.Ins.getPlayerModel(pbGoldCupChampions[index].Members[index1]));
				}
				else
				{
					modelDic[-1 - index1 - perPageNum] = AddAnimator((uint)PlayerModel.Ins.getPlayerModel(pbGoldCupChampions[index].Members[index1]), modelDataItem.m_petModel);
				}
			};
			champoinItem.m_modelList.numItems = pbGoldCupChampions[index].Members.Count;
			champoinItem.m_showTime.text = Utils.ConvertIntToDateTime(pbGoldCupChampions[index].Time / 1000).ToString();
		}
	}
	/// <summary>
	/// 排名列表
	/// </summary>
	/// <param name="index"></param>
	/// <param name="obj"></param>
	private void integralRankListRenderer(Int32 index, GObject obj)
	{
		UI_theBraveCopyRankingItem rankingPK = obj as UI_theBraveCopyRankingItem;
		if (index < rankPlayerInfo.Count)
		{
			RankPlayerInfo pbTopPlayer = rankPlayerInfo[index];
			// Ranks above 3 use controller page 3 with the number as text; ranks 1 to 3 use pages
			// 0 to 2.
			if (pbTopPlayer.Rank > 3)
			{
				rankingPK.m_rankingCon.selectedIndex = 3;
				rankingPK.m_rankText.text = pbTopPlayer.Rank.ToString();
			}
			else
			{
				rankingPK.m_rankingCon.selectedIndex = pbTopPlayer.Rank - 1;
			}
			rankingPK.m_name.text = pbTopPlayer.Name;
			rankingPK.m_timeNum.text = pbTopPlayer.Value1.ToString();
			rankingPK.m_severName.text = pbTopPlayer.ServerName;
			// Value1 goes to m_timeNum, and Value2 and Value3 fill the two template variables of
			// m_recordName.
			rankingPK.m_recordName.SetVar("num", pbTopPlayer.Value2.ToString()).SetVar("num1", pbTopPlayer.Value3.ToString()).FlushVars();
			rankingPK.data = pbTopPlayer;
			rankingPK.onClick.Add(integralRankListRenderItemClick);
		}
	}

	private void integralRankListRenderItemClick(EventContext obj)
	{
		RankPlayerInfo topPlayer = obj.sender.data as RankPlayerInfo;
		if (topPlayer != null)
		{
			// Requests the clicked player's details by RoleId; the response is handled elsewhere.
			ProxyMgr.Ins.thingProxy.ReqSearchPlayerInfo(topPlayer.RoleId.ToString());
		}
	}

	/// <summary>
	/// Apply button: blocked while following a team (tip 520354), and closes the window when
	/// already on the Gold Cup battle map (tip 751831).
	/// </summary>
	private void enterGameButtonClick()
	{
		if (TeamModel.Ins.IsMemberAndFollow())
		{
			TipsMgr.Ins.ShowLanguageTips(520354);
			return;
		}

		if (ThingMgr.Ins.isGlodCupBattleMap())
		{
			TipsMgr.Ins.ShowLanguageTips(751831);
			OnClickClose();
			return;
		}


		// m_isapply page 0 (fight type 1, not signed up) sends sign-up, and page 3 (signed up with
		// nonzero Status) sends enter; pages 1, 2 and 4 do nothing.
		if (glodCupApplyView.m_isapply.selectedIndex == 0)
		{
			ProxyMgr.Ins.quarterlyProxy.ReqGoldCupSignUp();
		}

		if (glodCupApplyView.m_isapply.selectedIndex == 3)
		{
			ProxyMgr.Ins.quarterlyProxy.ReqGoldCupEnter();
		}
	}

	/// <summary>
	/// 取消报名的按钮事件
	/// request
	/// </summary>
	bool isLeader = false;
	private void cancelButtonClick()
	{
		// Only the leader gets confirmation 170029, which sends ReqGoldCupSignUp with argument 1;
		// other players only see tip 750024.
		if (isLeader)
		{
			TipsMgr.Ins.OpenNoticeConfirmWindow(170029, () =>
			{
				ProxyMgr.Ins.quarterlyProxy.ReqGoldCupSignUp(1);
			});
		}
		else
		{
			TipsMgr.Ins.ShowLanguageTips(750024);
		}
		
	}

	public void UpdateView()
	{
	}
	
	/// <summary>
	/// Each subscription here must be matched in RemoveListener with the same handler, or responses
	/// keep reaching this window after it is closed.
	/// </summary>
	public override void AddListener()
	{
		base.AddListener();
		EventDispatcher.AddEventListener<AckGoldCupPlayerReport>(EventID.GoldCup_MyRecord_Update, updateMyRecordView);
		EventDispatcher.AddEventListener<AckGoldCupChampion>(EventID.GoldCup_Champoin_Update, updateChampoinView);
		EventDispatcher.AddEventListener<int>(EventID.RANK_UPDATE, updateRankView);
		EventDispatcher.AddEventListener<AckGoldCupTop>(EventID.GoldCup_Schedule_Update, rankingViewUpdateView);
		EventDispatcher.AddEventListener<AckGoldCupVoteInfo>(EventID.GoldCup_Vote_Update, updateVoteView);
	}

	public override void RemoveListener()
	{
		base.RemoveListener();
		EventDispatcher.RemoveEventListener<AckGoldCupPlayerReport>(EventID.GoldCup_MyRecord_Update, updateMyRecordView);
		EventDispatcher.RemoveEventListener<AckGoldCupChampion>(EventID.GoldCup_Champoin_Update, updateChampoinView);
		EventDispatcher.RemoveEventListener<int>(EventID.RANK_UPDATE, updateRankView);
		EventDispatcher.RemoveEventListener<AckGoldCupTop>(EventID.GoldCup_Schedule_Update,rankingViewUpdateView);
		EventDispatcher.RemoveEventListener<AckGoldCupVoteInfo>(EventID.GoldCup_Vote_Update, updateVoteView);
		
	}

	public override void Show(params object[] data)
	{
		base.Show(data);

		// Reset so the cancel button refuses until updateMyRecordView confirms leadership again.
		isLeader = false;
		// Vote info is requested whether or not the activity is running, so the vote and forecast
		// tabs can appear in both cases.
		ProxyMgr.Ins.quarterlyProxy.ReqGoldCupVoteInfo();
		if (ActivityModel.Ins.HasActivity(ActivityType.GoldBattle))
		{
			//赛程预测，查看赛程
			window.m_tagList.GetChildAt(0).visible = true;
			window.m_tagList.GetChildAt(3).visible = true;
			window.m_tagList.GetChildAt(4).visible = true;
			ProxyMgr.Ins.quarterlyProxy.ReqGoldCupPlayerReport();
			// Sends the request for whichever tab is currently selected.
			tagListButtonClick();
		}
		else
		{
			window.m_tagList.GetChildAt(0).visible = false;
			window.m_tagList.GetChildAt(1).visible = false;
			window.m_tagList.GetChildAt(2).visible = false;
			window.m_tagList.GetChildAt(3).visible = false;
			window.m_tagList.GetChildAt(4).visible = true;
			// With no running activity, only the champion hall tab stays visible, and a click on
			// it is simulated.
			window.m_tagList.GetChildAt(4).onClick.Call();
		}
	}

	/// <summary>
	/// 我的战报
	/// </summary>
	private void updateMyRecordView(AckGoldCupPlayerReport data)
	{
		if (data != null)
		{
			glodCupApplyView.m_myIntegral.SetVar("num", data.Point.ToString()).FlushVars();

			// The *Flag_ fields gate each part, so a report without the flag keeps the records
			// already shown.
			if (data.InfosFlag_)
			{
				quarterReportList.Clear();
				for (int i = 0; i < data.Infos.Count; i++)
				{
					quarterReportList.Add(data.Infos[i]);
				}
				
				glodCupApplyView.m_warCommuniqueList.numItems = quarterReportList.Count;
			}


			// Apply state pages: fight type 1 gives 2 if signed up, else 0; any other fight type
			// gives 4 (signed up, Status 0), 3 (signed up, other Status) or 1 (not signed up).
			if (data.FightType == 1)
			{
				if (data.SignUp)
				{
					glodCupApplyView.m_isapply.selectedIndex = 2;
				}
				else
				{
					glodCupApplyView.m_isapply.selectedIndex = 0;
				}
			}
			else
			{
				if (data.SignUp)
				{
					glodCupApplyView.m_isapply.selectedIndex = data.Status==0?4:3;
				}
				else
				{
					glodCupApplyView.m_isapply.selectedIndex = 1;
				}
			}

			// Fight types 0, 1 and 2 hide both the ranking tab and the bracket tab. Type 3 with
			// FightStatus 0 shows only the ranking tab, and every other case shows only the
			// bracket tab.
			if (data.FightTypeFlag_)
			{
				if (data.FightType == 0)
				{
					window.m_tagList.GetChildAt(1).visible = false;
					window.m_tagList.GetChildAt(2).visible = false;
				}
				else if (data.FightType == 1)
				{
					window.m_tagList.GetChildAt(1).visible = false;
					window.m_tagList.GetChildAt(2).visible = false;
				}
				else if (data.FightType == 2)
				{
					window.m_tagList.GetChildAt(1).visible = false;
					window.m_tagList.GetChildAt(2).visible = false;
				} else if (data.FightStatus == 0 && data.FightType == 3)
				{
					window.m_tagList.GetChildAt(1).visible = true;
					window.m_tagList.GetChildAt(2).visible = false;
				}
				else
				{
					window.m_tagList.GetChildAt(1).visible = false;
					window.m_tagList.GetChildAt(2).visible = true;
				}
				
			}

			glodCupApplyView.m_sportsText.SetVar("num", Utils.GetChineseNumbers(data.Session)).FlushVars();
			glodCupApplyView.m_applyTime.SetVar("time",data.SignUpTime).FlushVars();
			if (data.ScheduleInfosFlag_)
			{
				string str = "";
				for (int i = 0; i < data.ScheduleInfos.Count; i++)
				{
					PBGoldCupSchedule pb = data.ScheduleInfos[i];
					// Each schedule line is "Date Time name" followed by a newline; Name is a
					// language id.
					str = str + pb.Date + " " + pb.Time + " " + FGUIUtils.FormatStringByLangID(pb.Name) + "\n";
				}
				glodCupApplyView.m_gameTime.title = str;
			}
			
			if (data.MemberInfos != null && data.MemberInfos.Count > 0)
			{
				string bestMemberInfo = "";
				string end = "\n";
				// end becomes empty on the last member, so no newline trails the text; the first
				// member gets label 751738 and the others 751739.
				for (int i = 0; i < data.MemberInfos.Count; i++)
				{
					if (i == data.MemberInfos.Count - 1)
					{
						end = "";
					}
					if (i == 0)
					{
						// The first member is treated as the leader, which drives
						// cancelButtonClick.
						isLeader = data.MemberInfos[i].RoleId ==PlayerModel.Ins.PlayerData.RoleId;
						bestMemberInfo = bestMemberInfo + string.Format("{0}  {1}", FGUIUtils.FormatStringByLangID(751738),data.MemberInfos[i].RoleName) + end;
					}
					else
					{
						bestMemberInfo = bestMemberInfo + string.Format("{0}  {1}",FGUIUtils.FormatStringByLangID(751739) , data.MemberInfos[i].RoleName) + end;
					}
				}

				glodCupApplyView.m_applyMemberText.text = bestMemberInfo;
			}
			// Session and PvpType are 1-based from the server and shifted to 0-based controller
			// pages.
			glodCupApplyView.m_sessionNumberCon.selectedIndex = data.Session - 1;
			glodCupApplyView.m_pvpType.selectedIndex = data.PvpType - 1;
			if (data.PvpTypeFlag_)
			{
				// nowPvpType must be set before updateAwardView, whose renderer reads it; for
				// example, PvpType 3 gives 2 and selects reward5V5.
				nowPvpType = data.PvpType - 1;
				if (nowPvpType < 0)
				{
					nowPvpType = 0;
				}
				updateAwardView(data.Session);
			}
		}
	}
	
	/// <summary>
	/// 冠军殿堂
	/// </summary>
	private void updateChampoinView(AckGoldCupChampion data)
	{
		// Regroups all champion entries by PvpType from scratch, then simulates a click on the
		// first PVP tab so pvpTypeListClick shows type 1.
		if (data != null)
		{
			goldCupChampionDic.Clear();
			for (int i = 0; i < data.Infos.Count; i++)
			{
				PBGoldCupChampion item = data.Infos[i];
				if (goldCupChampionDic.ContainsKey(item.PvpType))
				{
					goldCupChampionDic[item.PvpType].Add(item);
				}
				else
				{
					goldCupChampionDic[item.PvpType] = new List<PBGoldCupChampion>();
					goldCupChampionDic[item.PvpType].Add(item);
				}
			}

			window.m_pvpTypeList.GetChildAt(0).onClick.Call();
		}
	}

	private void updateRankView(int type)
	{
		// RANK_UPDATE fires for every ranking type, and only the GlodCup type is handled here.
		if (type == (int) RankingType.GlodCup)
		{
			rankPlayerInfo = RankingModel.Ins.GetRankingInfo((RankingType) type);
			rankingView.m_IntegralList.numItems = rankPlayerInfo.Count;
			rankingView.m_pvpType.selectedIndex = nowPvpType;
			RankPlayerInfo myRank =
				RankingModel.Ins.GetMyRankingInfo((RankingType) type);
			if (myRank != null)
			{
				rankingView.m_isState.selectedIndex = 0;
				// Ranks 1 to 3 use pages 0 to 2; zero, negative or above 3 use page 3, and a rank
				// of 0 or less shows text 520115 instead of a number.
				rankingView.m_myIntegralItem.m_rankingCon.selectedIndex = myRank.Rank > 0 && myRank.Rank <= 3 ? myRank.Rank - 1 : 3;
				rankingView.m_myIntegralItem.m_isSelf.selectedIndex = 1;
				rankingView.m_myIntegralItem.m_rankText.text =
					myRank.Rank > 0 ? myRank.Rank.ToString() : FGUIUtils.FormatStringByLangID(520115);
				rankingView.m_myIntegralItem.m_name.text = PlayerModel.Ins.PlayerData.RoleName;
				rankingView.m_myIntegralItem.m_timeNum.text = myRank.Value1.ToString();
				rankingView.m_myIntegralItem.m_severName.text = myRank.ServerName;
				rankingView.m_myIntegralItem.m_recordName.SetVar("num", myRank.Value2.ToString())
					.SetVar("num1", myRank.Value3.ToString()).FlushVars();
			}
		}
	}

	/// <summary>
	/// Loads the reward rows for this session from ConfigGoldRewardMgr; a null result leaves the
	/// list count unchanged.
	/// </summary>
	private void updateAwardView(int session)
	{
		awardView.m_sessionNumberCon.selectedIndex = session - 1;
		thirtyTwoAwardList = ConfigGoldRewardMgr.Ins.getaAwardList(session);

		if (thirtyTwoAwardList != null)
		{
			awardView.m_ThreeTwoAward.numItems = thirtyTwoAwardList.Count;
		}
	}

	/// <summary>
	/// 奖励展示的通用Item
	/// </summary>
	/// <param name="index"></param>
	/// <param name="obj"></param>
	private void awardShowViewThreeTwoRenderer(int index, GObject obj)
	{
		UI_tiredToChargeAwardButton tiredToChargeAwardButton = obj as UI_tiredToChargeAwardButton;
		if (index < thirtyTwoAwardList.Count)
		{
			ConfigGoldRewardVO configGoldRewardVO = thirtyTwoAwardList[index];
				
			// Row 0, 1 and 2 use rank pages 0 to 2, row 3 uses page 3 and row 4 onward uses page
			// 4.
			if (index + 1 <= 3)
			{
				tiredToChargeAwardButton.m_rankType.selectedIndex = index;
			}
			else if(index + 1 < 5)
			{
				tiredToChargeAwardButton.m_rankType.selectedIndex = 3;
			}
			else
			{
				tiredToChargeAwardButton.m_rankType.selectedIndex = 4;
			}
			tiredToChargeAwardButton.m_rewardName.text = FGUIUtils.GetStringByLangID(configGoldRewardVO.rewardName);
			tiredToChargeAwardButton.m_btnAtlas.visible = configGoldRewardVO.show > 0;
			// Cleared before adding because rows are re-rendered, and each render creates a new
			// lambda that would otherwise pile up.
			tiredToChargeAwardButton.m_btnAtlas.onClick.Clear();
			tiredToChargeAwardButton.m_btnAtlas.onClick.Add(()=>OnBtnAtlasClick(configGoldRewardVO.show));
			List<List<int>> list = new List<List<int>>();
			// nowPvpType picks the reward column: 0 reward, 1 reward2V2, 2 reward5V5, any other
			// value reward3V3. When the column is empty, m_awardList is not touched.
			if (nowPvpType == 0)
			{
				if (configGoldRewardVO.reward.Count > 0)
				{
					list = configGoldRewardVO.reward;
				}
			}
			else if (nowPvpType == 1)
			{
				if (configGoldRewardVO.reward2V2.Count > 0)
				{
					list = configGoldRewardVO.reward2V2;
				}
			}
			else if (nowPvpType == 2)
			{
				if (configGoldRewardVO.reward5V5.Count > 0)
				{
					list = configGoldRewardVO.reward5V5;
				}
			}
			else
			{
				if (configGoldRewardVO.reward3V3.Count > 0)
				{
					list = configGoldRewardVO.reward3V3;
				}
			}
			
			
			if ( list.Count > 0)
			{
				tiredToChargeAwardButton.m_awardList.itemRenderer = (int index1, GObject obj1) =>
				{
					// Each reward entry passes element 0 as the first argument and element 1 as
					// the third, and the optional element 2 as the last, defaulting to 1.
					CommonConfigItemData item =
						new CommonConfigItemData().Creation(list[index1][0], 0, list[index1][1], 0,
							list[index1].Count > 2 ? list[index1][2] : 1);
					setItemData(obj1, item);
				};
				tiredToChargeAwardButton.m_awardList.numItems = list.Count;
			}
		}
	}

	private void OnBtnAtlasClick(int id)
	{
		// Ids of 0 or less, which also hide the atlas button, open nothing.
		if (id <= 0)
		{
			return;
		}
		WindowManager.Instance.Open<PetAtlasNewWindow>(id);
	}

	/// <summary>
	/// 刷新投票赛程预测界面的更新
	/// </summary>
	/// <param name="voteInfo"></param>
	private void updateVoteView(AckGoldCupVoteInfo voteInfo)
	{
		ackGoldCupVoteInfo = voteInfo;
		if (voteInfo != null)
		{
			// VoteResult 0 means voting is open: the vote tab shows, and the total of all votes is
			// summed for the progress bars.
			if (voteInfo.VoteResult == 0)
			{
				window.m_tagList.GetChildAt(5).visible = true;
				window.m_tagList.GetChildAt(6).visible = false;
				ackGoldCupVoteNum = 0;
				for (int i = 0; i < ackGoldCupVoteInfo.Votes.Count; i++)
				{
					ackGoldCupVoteNum += ackGoldCupVoteInfo.Votes[i];
				}
				glodCupVoteView.m_isOver.selectedIndex = ackGoldCupVoteInfo.VoteResult == 0?0:1;
				if (ackGoldCupVoteInfo.VoteResult != 0)
				{
					glodCupVoteView.m_battleType.selectedIndex = ackGoldCupVoteInfo.VoteResult - 1;
				}

				glodCupVoteView.m_voteList.numItems = ackGoldCupVoteInfo.Votes.Count;
				glodCupVoteView.m_time.SetVar("time",ConfigAllControlVO.GoldCupVoteOverTime+"").FlushVars();
			}
			else if (voteInfo.VoteResult == -1)
			{
				window.m_tagList.GetChildAt(5).visible = false;
				window.m_tagList.GetChildAt(6).visible = false;
			}
			else
			{
				// Any other VoteResult is the chosen format: the forecast tab shows and is filled
				// from the stored response.
				window.m_tagList.GetChildAt(5).visible = false;
				window.m_tagList.GetChildAt(6).visible = true;
				updateGlodCupForecastView();
			}
			
		}
	}
	/// <summary>
	/// 投票赛程渲染
	/// </summary>
	/// <param name="index"></param>
	/// <param name="obj"></param>
	private void voteListRenderer(int index, GObject obj)
	{
		UI_voteItem forecastItem = obj as UI_voteItem;
		// Row order maps to format ids 1, 2, 4, 3 (row 2 shows format 4), and Votes is read at
		// format id minus one. A row past Votes.Count keeps 0 as its data.
		int typeIndex = 0;
		if (index < ackGoldCupVoteInfo.Votes.Count)
		{
			if (index == 2)
			{
				typeIndex = 4;
			}
			else if (index == 3)
			{
				typeIndex = 3;
			}
			else
			{
				typeIndex = index + 1;
			}

			// After the result is known, only the winning format keeps page 0 and the others
			// switch to page 1.
			forecastItem.m_isOver.selectedIndex = ackGoldCupVoteInfo.VoteResult == 0 ? 0:(ackGoldCupVoteInfo.VoteResult == typeIndex ? 0 : 1);
			forecastItem.m_isMyVote.selectedIndex = ackGoldCupVoteInfo.VoteIndex == typeIndex ? 1 : 0;
			forecastItem.m_battleType.selectedIndex = typeIndex - 1;
			// While the player has not voted and voting is open, the counts stay hidden behind
			// "???%".
			if (ackGoldCupVoteInfo.VoteIndex == 0 && ackGoldCupVoteInfo.VoteResult == 0)
			{
				forecastItem.m_isMyVote.selectedIndex = 0;
				forecastItem.m_progress.value = 0;
				forecastItem.m_progress.max = 100;
				forecastItem.m_progress.titleText = "???%";
			}
			else
			{
				forecastItem.m_progress.max = ackGoldCupVoteNum;
				forecastItem.m_progress.value = ackGoldCupVoteInfo.Votes[typeIndex-1];
				// The share is votes over the total; for example, 30 of 120 shows 25.00%.
				forecastItem.m_progress.titleText = (forecastItem.m_progress.value / forecastItem.m_progress.max).ToString("0.00%");
			}
		}

		forecastItem.data = typeIndex;
		forecastItem.onClick.Add(voteListRendererClick);

	}

	private void voteListRendererClick(EventContext obj)
	{
		// data is the format id set by voteListRenderer.
		int voteIndex = (int) (obj.sender.data);
		string tips = "";
		// Formats 1, 2 and 3 use tips 747120, 747121 and 747123; any other id, including 4, uses
		// 747122.
		if (voteIndex == 1)
		{
			tips = FGUIUtils.FormatStringByLangID(747120);
		}else if (voteIndex == 2)
		{
			tips = FGUIUtils.FormatStringByLangID(747121);
		}else if (voteIndex == 3)
		{
			tips = FGUIUtils.FormatStringByLangID(747123);
		}
		else
		{
			tips = FGUIUtils.FormatStringByLangID(747122);
		}
		// A vote is only sent after confirmation 180032, and only while the player has not voted
		// and voting is still open.
		if (ackGoldCupVoteInfo.VoteIndex == 0 && ackGoldCupVoteInfo.VoteResult  == 0)
		{
			TipsMgr.Ins.OpenNoticeConfirmWindow(180032,()=>{
				ProxyMgr.Ins.quarterlyProxy.ReqGoldCupVote(voteIndex);
			},null,tips);
		}
	}
	
	/// <summary>
	/// 更新投票赛截止后的赛程预测信息渲染
	/// </summary>
	private void updateGlodCupForecastView()
	{
		// VoteResult holds the chosen format id, shifted to a 0-based page; the schedule text uses
		// the same line format as the apply view.
		glodCupForecastView.m_pvpType.selectedIndex = ackGoldCupVoteInfo.VoteResult - 1;
		glodCupForecastView.m_applyTime.SetVar("time",ackGoldCupVoteInfo.SignUpTime).FlushVars();
		if (ackGoldCupVoteInfo.ScheduleInfosFlag_)
		{
			string str = "";
			for (int i = 0; i < ackGoldCupVoteInfo.ScheduleInfos.Count; i++)
			{
				PBGoldCupSchedule pb = ackGoldCupVoteInfo.ScheduleInfos[i];
				str = str + pb.Date + " " + pb.Time + " " + FGUIUtils.FormatStringByLangID(pb.Name) + "\n";
			}
			glodCupForecastView.m_gameTime.title = str;
		}
	}
	
	private void closeButtonClick()
	{
	}
	/// <summary>
	/// 用于模型
	/// </summary>
	Dictionary<int,UIModel> modelDic = new Dictionary<int, UIModel>();

	/// <summary>
	/// Champion entries grouped by PvpType (1 to 4), rebuilt by updateChampoinView and read by
	/// pvpTypeListClick and the four champion renderers.
	/// </summary>
	Dictionary<int, List<PBGoldCupChampion>> goldCupChampionDic = new Dictionary<int, List<PBGoldCupChampion>>();
	public override void OnDestroy()
	{
		base.OnDestroy();

	}

	public override void Close()
	{



		base.Close();
	}
}
