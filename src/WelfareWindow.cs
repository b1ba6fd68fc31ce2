/*
 * Builds the welfare window and its tab sub-views on FairyGUI. WelfareWindow.Init creates each
 * sub-view against the shared window component, and Show, AddListener, RemoveListener and Close
 * then fan out to them, while tag clicks choose which sub-view refreshes. WelfareSelectGiftView
 * keeps, per select-gift activity ConfigId, a list of chosen reward ids per slot. The gift list
 * renderer reads that list, selection events rewrite it slot by slot, and it gates both the choice
 * request and the buy button. The ancient-blessing record popup is filled from a record event and
 * read back by its list renderer.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using FairyGUI.Utils;
using LitJson;
using UnityEngine;
using UI_Welfare;
using ProtoVO;
using ILGame;
using Zero;
using BrinoVex;
using Object = UnityEngine.Object;

/// <summary>
/// Tab view for redeeming a typed code; its only live behavior is the button click wired in Init.
/// </summary>
public class WelfarePackageCodeView : UIViewBase
{
    UI_WelfareWindow welfareWindow;
    UI_WelfarePackageCodeView packageCodeView;
    private WelfareWindow m_mainWindow;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<WelfareWindow>();
        welfareWindow = getUiWindow<UI_WelfareWindow>();
        // The view is taken as a child of the shared UI_WelfareWindow component, not from the ui
        // argument itself.
        packageCodeView = welfareWindow.m_WelfarePackageCodeView;
        packageCodeView.m_studyButton.onClick.Add(studyButtonClick);
    }

    void studyButtonClick()
    {
        // An empty code never reaches the network; a language tip is shown instead.
        if (string.IsNullOrEmpty(packageCodeView.m_numText.text))
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73040);
            return;
        }
        // The request goes to the web host and port from the login result, tagged with the role
        // and server ids, along with the typed text.
        HotSingleton<HttpNetworkMgr>.Ins.httpGift(HotSingleton<AccountModel>.Ins.LoginResultInfo.webip,
            HotSingleton<AccountModel>.Ins.LoginResultInfo.webport, HotSingleton<PlayerModel>.Ins.PlayerData.RoleId,
            HotSingleton<PlayerModel>.Ins.PlayerData.ServerId, packageCodeView.m_numText.text,
            (ret, data) =>
            {
                // The callback ignores ret and shows whatever the JSON body holds under message as
                // a word tip.
                var mao = JsonMapper.ToObject(data);
                HotSingleton<TipsMgr>.Ins.ShowTips(mao["message"].ToString(), TipsViewType.WordTips);
            });
    }

    public void UpdateView()
    {
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateView();
    }

    void closeButtonClick()
    {
    }

    public override void Close()
    {
        base.Close();
    }
}
    /// <summary>
    /// Tab view for select-gift activities: each activity row shows a price, a buy button and a row
    /// of reward slots that must all be filled before buying.
    /// </summary>
    public class WelfareSelectGiftView : UIViewBase
    {
        private WelfareWindow m_mainWindow;
        /// <summary>
        /// Countdown timer, created on the first updateTimer call and restarted on later ones.
        /// </summary>
        private FixedTimer m_timer;
        private UI_WelfareSelectGiftView m_view;
        private ActivityInfo m_activityInfo;
        /// <summary>
        /// Maps activity ConfigId to the reward id chosen for each slot, where 0 marks an empty
        /// slot; rebuilt by updateGiftList and edited by updateSelectRewards.
        /// </summary>
        private Dictionary<int, List<int>> m_rewards;
        /// <summary>
        /// Select-gift activities sorted by ConfigId; entry i backs row i of the gift list.
        /// </summary>
        private List<ActivityInfo> m_activityInfos;

        public override void Init(GComponent ui, UIWindowBase window)
        {
            base.Init(ui, window);
            m_mainWindow = getWindow<WelfareWindow>();
            m_view = getUiWindow<UI_WelfareSelectGiftView>();
            // The gift list is virtual, so rows are recycled and giftListRenderer sets the row's
            // fields on every render.
            m_view.m_giftList.SetVirtual();
            m_rewards = new Dictionary<int, List<int>>();
            // Show runs once here, so the renderer is set and data loaded before the window's own
            // Show calls this view again.
            Show();
        }
        
        private void onTipsClick()
        {
            HotSingleton<TipsMgr>.Ins.OpenPopup(45, PopupViewType.HelpTips, TipsType.NormalItem);
        }

        public override void AddListener()
        {
            // ACTIVITY_COMMON_UPDATE reloads the whole view; ACTIVITY_SELECT_GIFT_UPDATE carries
            // one slot change.
            EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, updateView);
            EventDispatcher.AddEventListener<SelectData>(EventID.ACTIVITY_SELECT_GIFT_UPDATE,updateSelect);
        }

        public override void RemoveListener()
        {
            EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, updateView);
            EventDispatcher.RemoveEventListener<SelectData>(EventID.ACTIVITY_SELECT_GIFT_UPDATE,updateSelect);
        }

        public override void Show(params object[] data)
        {
            base.Show(data);
            m_view.m_giftList.itemRenderer = giftListRenderer;
            updateView();
        }

        private void updateSelect(SelectData selectData)
        {
            updateSelectRewards(selectData);
        }

        private void updateView()
        {
            // m_activityInfo is one SelectGift activity used for the countdown; when none exists
            // the timer and list are left as they were.
            m_activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.SelectGift);
            if (m_activityInfo != null)
            {
                updateTimer();
                updateGiftList();
            }
        }
        
        private void updateTimer()
        {
            int times = m_activityInfo.NowRemainTime;
            // The label is set at once instead of waiting for the first timer tick.
            m_view.m_time.SetVar("time",Utils.TimeHourMinuteSec(m_activityInfo.NowRemainTime)).FlushVars();
            if (m_timer == null)
            {
                // The first call creates the repeating timer; later calls reuse it through
                // Start(times) instead of creating a second one.
                m_timer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(times, 1,timeDownCallBack);
                return;
            }
            m_timer.Start(times);
        }

        private void updateGiftList()
        {
            m_activityInfos = HotSingleton<ActivityModel>.Ins.GetActivitiesByType(ActivityType.SelectGift);
            // Sorting by ConfigId fixes row order, so list indexes match between refreshes.
            m_activityInfos.Sort((a, b) => a.ConfigId.CompareTo(b.ConfigId));
            // Clearing drops entries for activities no longer returned; every remaining activity
            // starts with three empty slots.
            m_rewards.Clear();
            for (int i = 0; i < m_activityInfos.Count; i++)
            {
                int configId = m_activityInfos[i].ConfigId;
                m_rewards[configId] = new List<int>(){0,0,0};
                if (!string.IsNullOrEmpty(m_activityInfos[i].Ext1))
                {

                    // Ext1 is read as comma-separated reward ids, each inserted at its own
                    // position j ahead of the default zeros: "5,9" gives [5, 9, 0, 0, 0], and
                    // "5,x,9" skips x but still puts 9 at index 2, giving [5, 0, 9, 0, 0].
                    var ids = m_activityInfos[i].Ext1.Split(',');
                    for (int j = 0; j < ids.Length; j++)
                    {
                        if (int.TryParse(ids[j],out int id))
                        {
                            m_rewards[configId].Insert(j,id);
                        }
                    }
                }
            }
            
            // Setting numItems makes the virtual list re-render visible rows through
            // giftListRenderer.
            m_view.m_giftList.numItems = m_activityInfos.Count;
        }

        private void updateSelectRewards(SelectData selectData)
        {
            // The slot is replaced by remove-then-insert, which keeps the list length: [5, 0, 0]
            // with index 1 selecting 7 becomes [5, 7, 0], and a deselect writes 0 instead. The
            // activity's ConfigId must already be a key in m_rewards.
            if (m_rewards[selectData.activityConfigId].Count > selectData.index)
            {
                m_rewards[selectData.activityConfigId].RemoveAt(selectData.index);
            }

            if (selectData.select)
            {
                m_rewards[selectData.activityConfigId].Insert(selectData.index,selectData.configId);
            }
            else
            {
                m_rewards[selectData.activityConfigId].Insert(selectData.index,0);
            }
            
            // The number of picks needed comes from Optionalgift keyed by selectData.type, which
            // the renderer fills with the pay price; the default is 2.
            int maxCount = 2;
            if (ConfigAllControlVO.Optionalgift.ContainsKey(selectData.type))
            {
                maxCount = ConfigAllControlVO.Optionalgift[selectData.type];
            }
            // m_selects takes the first maxCount non-zero ids in slot order: [5, 0, 7, 9] with
            // maxCount 2 gives [5, 7].
            m_selects.Clear();
            for (int i = 0; i < m_rewards[selectData.activityConfigId].Count; i++)
            {
                var id = m_rewards[selectData.activityConfigId][i];
                if (id > 0 && m_selects.Count < maxCount)
                {
                    m_selects.Add(id);
                }
            }
            
            
            // The choice is sent to the server only once enough slots hold an id; a partial
            // selection stays local.
            if (m_selects.Count == maxCount)
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityChoiceReward(selectData.activityConfigId,m_selects);
            }
            m_view.m_giftList.numItems = m_activityInfos.Count;
        }
        /// <summary>
        /// Buffer of the ids passed to ReqActivityChoiceReward, cleared on each selection update.
        /// </summary>
        List<int> m_selects = new List<int>();

        /// <summary>
        /// Fills one activity row with the price title, a reward slot list sized by price, the buy
        /// button and the buy count from Ext3.
        /// </summary>
        private void giftListRenderer(int index, GObject cell)
        {
            if (m_activityInfos.Count > index)
            {
                var item = cell as UI_GiftItem;
                ActivityInfo activity;
                activity = m_activityInfos[index];
                ConfigPayVO payVO;
                // Ext2 is parsed as the pay config id and Ext3 as the buy count shown on the row.
                int payId = int.Parse(activity.Ext2);
                int buyCount = int.Parse(activity.Ext3);
                payVO = HotSingleton<ConfigPayMgr>.Ins.getVO(payId);
                if (payVO != null)
                {
                    item.m_title.SetVar("title", payVO.rmb.ToString()).FlushVars();
                    // The nested renderer captures this row's activity and payVO, and it passes
                    // the price as the slot type so later selection events look up the same
                    // Optionalgift count.
                    item.m_rewardList.itemRenderer = (_index, _cell) =>
                    {
                        var reward = _cell as UI_GiftRewardItem;
                        if (m_rewards.ContainsKey(activity.ConfigId))
                        {
                            int rmb1 = payVO.rmb;
                            // Slots beyond the stored list render as empty (id 0).
                            int configRewardId = m_rewards[activity.ConfigId].Count > _index ? m_rewards[activity.ConfigId][_index] : 0;
                            rewardItemRenderer(_index, reward,configRewardId , rmb1,m_rewards[activity.ConfigId],activity.ConfigId);
                        }
                        else
                        {
                            int rmb = payVO.rmb;
                            // With no stored selections every slot renders empty and carries no
                            // selection list.
                            rewardItemRenderer(_index, reward,0 , rmb,null,activity.ConfigId);
                        }
                    };
                    // The row count comes from Optionalgift by price, with a default of 2 when
                    // this price has no entry.
                    item.m_rewardList.numItems = ConfigAllControlVO.Optionalgift.ContainsKey(payVO.rmb) ? ConfigAllControlVO.Optionalgift[payVO.rmb] : 2;
                    item.m_buyBtn.GetChild("title").asTextField.SetVar("money", payVO.rmb.ToString()).FlushVars();
                    // The activity is stored on the button's data so onClickRechargeBtn can find
                    // it without a row index.
                    item.m_buyBtn.data = activity;
                    item.m_buyBtn.onClick.Add(onClickRechargeBtn);
                }
                item.m_buyCount.SetVar("count", activity.Ext3).FlushVars();
                // A buy count of 0 switches the row to controller index 1 and disables both
                // buttons; any other count keeps index 0 and enables them.
                item.m_buyState.selectedIndex = buyCount == 0 ? 1 : 0;
                item.m_buyBtn.enabled = buyCount != 0;
                item.m_GrayBtn.enabled = buyCount != 0;
            }
        }

        /// <summary>
        /// Renders one reward slot as empty (configRewardId 0) or filled from the ZiXuan config. It
        /// attaches a SelectData describing the slot so a click can open the selection window with
        /// it.
        /// </summary>
        private void rewardItemRenderer(int index, UI_GiftRewardItem cell,int configRewardId,int type ,List<int> selecteds,int activityId)
        {
            if (configRewardId == 0)
            {
                cell.m_select.selectedIndex = 0;
                CommonConfigItemData costData = new CommonConfigItemData().Creation(0, 0, 0, 0, 0, false, false);
                // An empty slot shows a blank item with the frame's quality controller set to
                // index 7.
                m_mainWindow.setItemData(cell.m_item, costData);
                (cell.m_item as UI_Public.UI_ItemPublicFrame).m_qualityCon.selectedIndex = 7;
                SelectData sd = new SelectData().Create(activityId,type,index, configRewardId, false,selecteds);
                cell.data = sd;
                cell.onClick.Add(onClickSelectReward);
            }
            else
            {
                cell.m_select.selectedIndex = 1;
                // A filled slot's id is a ZiXuan config id whose goods, number and binding give
                // the item shown.
                ConfigZiXuanVO zixuanVo = HotSingleton<ConfigZiXuanMgr>.Ins.getVO(configRewardId);
                CommonConfigItemData costData = new CommonConfigItemData().Creation(zixuanVo.goods, 0, zixuanVo.number,0, zixuanVo.binding, false, false);
                m_mainWindow.setItemData(cell.m_item, costData);
                SelectData sd = new SelectData().Create(activityId,type,index, configRewardId, true,selecteds);
                cell.data = sd;
                cell.onClick.Add(onClickSelectReward);
            }
        }

        private void onClickSelectReward(EventContext context)
        {
            // The slot's SelectData is read back from the cell, and the activity is fetched again
            // from the model so the buy-count check uses current data.
            SelectData selectData = (context.sender as UI_GiftRewardItem).data as SelectData;
            ActivityInfo activity = HotSingleton<ActivityModel>.Ins.GetActivityById(selectData.activityConfigId);
            // With a buy count of 0 the selection window is not opened and a tip is shown.
            if (int.Parse(activity.Ext3) == 0)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73031);
                return;
            }
            Singleton<WindowManager>.Instance.Open<SelectGiftItemWindow>(selectData);
        }

        /// <summary>
        /// Counts the non-zero slots for the activity and reports whether exactly maxCount are
        /// filled: [5, 0, 7] with maxCount 2 gives true, [5, 0, 0] gives false.
        /// </summary>
        private bool getSelectState(int activityId,int maxCount = 2)
        {
            int selected = 0;
            for (int i = 0; i < m_rewards[activityId].Count; i++)
            {
                if (m_rewards[activityId][i] > 0)
                {
                    selected++;
                }
            }
            return selected == maxCount;
        }

        /// <summary>
        /// Buying needs every required slot filled, with the count taken from Optionalgift by price
        /// as in the renderer; otherwise a tip is shown and nothing is sent.
        /// </summary>
        private void onClickRechargeBtn(EventContext context)
        {
            ActivityInfo ai = (ActivityInfo)(context.sender as GButton).data;
            int payId = int.Parse(ai.Ext2);
            ConfigPayVO payVO = HotSingleton<ConfigPayMgr>.Ins.getVO(payId);
            int maxCount = 2;
            if (ConfigAllControlVO.Optionalgift.ContainsKey(payVO.rmb))
            {
                maxCount = ConfigAllControlVO.Optionalgift[payVO.rmb];
            }

            if (getSelectState(ai.ConfigId,maxCount))
            {
                HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityBuyChoiceGift(payId);
                return;
            }
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(73032);
        }

        private void timeDownCallBack(FixedTimer timer)
        {
            // Each tick re-reads NowRemainTime from the activity rather than counting down
            // locally; without an activity the timer is stopped and the label shows zero.
            if (m_activityInfo!=null)
            {
                m_view.m_time.SetVar("time",Utils.TimeHourMinuteSec(m_activityInfo.NowRemainTime)).FlushVars();
                return;
            }
            timer?.Stop();
            timer = null;
            m_view.m_time.SetVar("time", Utils.TimeHourMinuteSec(0)).FlushVars();
        }
        
        public override void Close()
        {
            base.Close();
        }
    }
/// <summary>
/// Tab view that binds its component from the shared window; beyond that, its hooks only call the
/// base class.
/// </summary>
public class WelfareUpgradePoliteView : UIViewBase
{
    UI_WelfareWindow welfareWindow;
    UI_WelfareUpgradePoliteView upgradePoliteView;
    private WelfareWindow m_mainWindow;
    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        m_mainWindow = getWindow<WelfareWindow>();
        welfareWindow = getUiWindow<UI_WelfareWindow>();
        upgradePoliteView = welfareWindow.m_WelfareUpgradePoliteView;
    }

    public void UpdateView()
    {
    }

    public override void AddListener()
    {
        base.AddListener();
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        UpdateView();
    }

    void closeButtonClick()
    {
    }

    public override void Close()
    {
        base.Close();
    }
}
	/// <summary>
	/// Top-level welfare window that owns the tab sub-views, the check-in award popup and the
	/// ancient-blessing record popup, and passes lifecycle calls on to each.
	/// </summary>
	public class WelfareWindow : UIBaseViewMode
	{
		private UI_WelfareWindow window;
		private WelfareDailyCheckInView dailyCheackInView;
		private WelfareOnlineLotteryView onlineLotteryView;
		private WelfarePackageCodeView packageCodeView;
		private WelfareUpgradePoliteView upgradePoliteView;
		private RecommendView recommendView;
		public  UI_WelfareDailyCheckInAwardView checkInAwardView;
		private ServerExpView serverExpView;
        private List<ConfigMoreDayRewardsVO> rewardsVoList;
        private WelfareSelectGiftView selectGiftView;
        private WelfareAncientBenedictionView ancientBeneDictionView;
        private AckAncientBlessingRecord ackAncientBlessing;
        private UI_AncientBenedictionRecordView ancientBenedictionRecordView;

		public override string name
		{
			get
			{
				return "WelfareWindow";
			}
		}

		public override string Package
		{
			get
			{
				return "UI_Welfare";
			}
		}

		/// <summary>
		/// UI_Public is loaded as well because the tab buttons and item frames cast to its
		/// component types.
		/// </summary>
		public override List<string> DependPackageList
		{
			get
			{
				return new List<string>() {
					"UI_Public",
				};
			}
		}

		public override EUILiveModel UILiveModel
		{
			get { return EUILiveModel.Normal; }
		}

		public override void Init()
		{
			window = getUiWindow<UI_WelfareWindow>();
			window.m_Bg.GetChild("closeButton").onClick.Add(closeButtonClick);
			
			dailyCheackInView = new WelfareDailyCheckInView();
			dailyCheackInView.Init(window, this);
			
			onlineLotteryView = new WelfareOnlineLotteryView();
			onlineLotteryView.Init(window, this);
			
			packageCodeView = new WelfarePackageCodeView();
			packageCodeView.Init(window, this);
			
			upgradePoliteView = new WelfareUpgradePoliteView();
			upgradePoliteView.Init(window, this);
			
			recommendView = new RecommendView();
			recommendView.Init(window, this);

			serverExpView = new ServerExpView();
			serverExpView.Init(window, this);
			selectGiftView = new WelfareSelectGiftView();
			// The select-gift view alone is given its own child component, and its Init calls its
			// own Show, so it loads activity data during window Init.
			selectGiftView.Init(window.m_WelfareSelectGiftView,this);
			ancientBeneDictionView = new WelfareAncientBenedictionView();
			ancientBeneDictionView.Init(window, this);
			ancientBenedictionRecordView = window.m_AncientBenedictionRecordView;
			InitResource(window.m_Bg.GetChild("cnt_resource") as GComponent);
			window.m_tagButtonList.onClickItem.Add(tagButtonClick);
			// Tabs 1, 6, 7 and 8 start hidden; UpdateActivityBtns toggles tabs 2 and 4 later, and
			// OnIosJudge may hide tab 7 again.
			window.m_tagButtonList.GetChildAt(1).visible = false;
			(window.m_tagButtonList.GetChildAt(6) as UI_Public.UI_activityButton).visible = false;
			window.m_tagButtonList.GetChildAt(7).visible = false;
			window.m_tagButtonList.GetChildAt(8).visible = false;

			checkInAwardView = window.m_WelfareDailyCheckInAwardView;
			checkInAwardView.m_closeButton.onClick.Add(checkInAwardViewCloseButton);
			checkInAwardView.m_awardRankingList.itemRenderer = awardRankingListRenderer;
           
            // The multi-day reward list is loaded once here and supplies the award popup's row
            // count and rows.
            rewardsVoList = HotSingleton<ConfigMoreDayRewardsMgr>.Ins.getRewardsVoList();
            
            ancientBenedictionRecordView.m_touch.onClick.Add(recordTouchClick);
            ancientBenedictionRecordView.m_itemList.itemRenderer = recordItemListRenderer;
            ancientBenedictionRecordView.m_itemList.SetVirtual();
            
            initRedDots();
		}

        void initRedDots()
        {
            // Red dot ids are bound to tab buttons 0, 2, 3 and 4; id 421 is also cleared in
            // tagButtonClick when page 3 opens.
            RegisterRedDot(502,
            ((UI_Public.UI_activityButton) window.m_tagButtonList.GetChildAt(0)).m_redPoint);
            RegisterRedDot(503,
            ((UI_Public.UI_activityButton) window.m_tagButtonList.GetChildAt(2)).m_redPoint);
            RegisterRedDot(421,
			((UI_Public.UI_activityButton)window.m_tagButtonList.GetChildAt(3)).m_redPoint);
			RegisterRedDot(506,
			((UI_Public.UI_activityButton)window.m_tagButtonList.GetChildAt(4)).m_redPoint);
        }
        void checkInAwardViewCloseButton() {
			window.m_isShowCheckInAward.selectedIndex = 0;
		}

		/// <summary>
		/// Opens the check-in award popup and sets its row count, which makes
		/// awardRankingListRenderer fill the rows.
		/// </summary>
		public void updaetCheckInAwardView() {
			window.m_isShowCheckInAward.selectedIndex = 1;
			checkInAwardView.m_awardRankingList.numItems = rewardsVoList.Count;
		}

		/// <summary>
		/// Each row shows the reward's explain text looked up by language id, plus a nested item
		/// list where each reward entry is read as goods, count and binding in that order.
		/// </summary>
		void awardRankingListRenderer(int index, GObject obj) {
			var item = obj as UI_CheckInAwardItem;
			if (index < rewardsVoList.Count) {
				var rewardVO = rewardsVoList[index];
				if (rewardVO != null) {


                item.m_rankingText.text = FGUIUtils.FormatStringByLangID(rewardVO.explain);

				item.m_awardList.itemRenderer = (index1, obj1) =>
				{
					if (index1 < rewardVO.rewards.Count) {
						var arr = rewardVO.rewards[index1];
					    CommonConfigItemData itemData = new CommonConfigItemData().Creation(arr[0], 0, arr[1],0,arr[2], true, false);
				        setItemData(obj1,itemData);
					}
                };
				item.m_awardList.numItems = rewardVO.rewards.Count;
			  }
            }
		}

        void tagButtonClick() {
			// Acts on the m_Welfare controller's current index: page 0 requests sign-in info, and
			// pages 3, 4 and 7 refresh their sub-view; other pages do nothing here.
			switch (window.m_Welfare.selectedIndex) {
				case 0:
					HotSingleton<ProxyMgr>.Ins.activityProxy.ReqSignInfo();
					break;
                case 3:
					// Opening page 3 while red dot 421 is lit clears it and sets isOpenGiftWindow
					// on the activity model.
					if (HotSingleton<RedDotManager>.Ins.GetRedDotValueById(421))
					{
						HotSingleton<ActivityModel>.Ins.isOpenGiftWindow = true;
						HotSingleton<RedDotManager>.Ins.SetRedDotValue(421, false);
					}
					
					selectGiftView.Show();
                    break;
                case 4:
                    ancientBeneDictionView.Show();
                    break;
                case 7:
                    recommendView.Show();
                    break;

            }
		}

		/// <summary>
		/// Shows every sub-view except the check-in award and record popups, so each one refreshes
		/// whenever the window is shown.
		/// </summary>
		public void UpdateView()
		{
			dailyCheackInView.Show();
			onlineLotteryView.Show();
			packageCodeView.Show();
			upgradePoliteView.Show();
			recommendView.Show();
			serverExpView.Show();
			selectGiftView.Show();
			ancientBeneDictionView.Show();
		}

		public override void AddListener() {
			base.AddListener();
            // Activity updates toggle tab visibility and record updates open the record popup;
            // each sub-view then adds its own listeners.
            EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivityBtns);
            EventDispatcher.AddEventListener<AckAncientBlessingRecord>(EventID.ACTIVITY_AncientBenediction_Record_UPDATE, updateRecordView);
            dailyCheackInView.AddListener();
			onlineLotteryView.AddListener();
			packageCodeView.AddListener();
			upgradePoliteView.AddListener();
			selectGiftView?.AddListener();
			recommendView.AddListener();
			serverExpView.AddListener();
			ancientBeneDictionView?.AddListener();
		}

		public override void RemoveListener() {
			base.RemoveListener();
            // Removes the same handlers AddListener added, in the same order.
            EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateActivityBtns);
            EventDispatcher.RemoveEventListener<AckAncientBlessingRecord>(EventID.ACTIVITY_AncientBenediction_Record_UPDATE, updateRecordView);
            dailyCheackInView.RemoveListener();
			onlineLotteryView.RemoveListener();
			packageCodeView.RemoveListener();
			upgradePoliteView.RemoveListener();
			selectGiftView?.RemoveListener();
			recommendView.RemoveListener();
			serverExpView.RemoveListener();
			ancientBeneDictionView?.RemoveListener();
		}

        /// <summary>
        /// Tabs 2 and 4 are visible only while their activity types exist in the activity model.
        /// </summary>
        void UpdateActivityBtns() {
			(window.m_tagButtonList.GetChildAt(2) as UI_Public.UI_activityButton).visible = HotSingleton<ActivityModel>.Ins.HasActivity(ActivityType.WelfareOnlineLottery);
			(window.m_tagButtonList.GetChildAt(4) as UI_Public.UI_activityButton).visible = HotSingleton<ActivityModel>.Ins.HasActivity(ActivityType.WelfareAncientBenediction);
		}

		public override void Show(params object[] data)
		{
			base.Show(data);

            // An int in data[0] clicks that tab index, and any other non-null value clicks tab 0;
            // with no argument the current tab is kept.
            if (data != null && data.Length > 0 && data[0] != null)
            {
				if (data[0] is int)
				{
					int index = (int)data[0];
				    window.m_tagButtonList.GetChildAt(index).onClick.Call();
                }
                else
                {
					(window.m_tagButtonList.GetChildAt(0) as UI_Public.UI_activityButton).onClick.Call();
				}
		    }

			// Sub-views refresh after the tab click, and tab visibility and the iOS rule are
			// applied last, so a tab hidden here stays hidden even if it was just clicked.
			UpdateView();
			UpdateActivityBtns();
			OnIosJudge();
        }

		private void updateRecordView(AckAncientBlessingRecord data)
        {
			// The message is kept because the virtual record list renderer reads rows from it by
			// index, so it is stored before numItems is set.
			ackAncientBlessing = data;
			ancientBenedictionRecordView.m_itemList.numItems = data.Records.Count;
			window.m_isShowRecord.selectedIndex = 1;
		}

		void recordTouchClick()
        {
			window.m_isShowRecord.selectedIndex = 0;
		}
		private void recordItemListRenderer(int index,GObject obj) {
			UI_abcuebtRecord item = obj as UI_abcuebtRecord;
			AncientBlessingRecordInfo info = ackAncientBlessing.Records[index];
			// info.Time is divided by 1000 before Utils.ConvertIntToDateTime, then formatted as
			// year.month.day and 24-hour time.
			item.m_timeText.text = Utils.ConvertIntToDateTime(info.Time / 1000).ToString("yyyy.MM.dd HH:mm:ss");
			item.m_numText.SetVar("num", info.Id.ToString()).FlushVars();
			CommonConfigItemData reward = new CommonConfigItemData().Creation(info.ItemId, 0, info.Count, 0, info.Binding, true, false);
			setItemData(item.m_item, reward);
        }


		private void closeButtonClick()
		{
			// Closing goes through WindowManager instead of calling Close directly.
			Singleton<WindowManager>.Instance.Close<WelfareWindow>();
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
		}

		public override void Close()
		{
			base.Close();
			dailyCheackInView.Close();
			onlineLotteryView.Close();
			packageCodeView.Close();
			upgradePoliteView.Close();
			recommendView.Close();
			serverExpView.Close();
			ancientBeneDictionView.Close();
		}

		public override void OnIosJudge()
		{
			base.OnIosJudge();
			// When IsIosCopyrighted is true, tab 7, whose page shows recommendView, is hidden;
			// otherwise its visibility is left as is.
			if (HotSingleton<ConfigServiceMgr>.Ins.IsIosCopyrighted())
			{
				window.m_tagButtonList.GetChildAt(7).visible = false;
			}
			
		}
	}
