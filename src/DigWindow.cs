/*
 * Runs a lucky-draw board. Init gathers the frames of four lists into rewardList, Show fills them
 * from ActivityModel.LuckyCashItems, and the start button requests a result. The result event
 * calls StartGame, whose Start builds a list of StepData (frame index plus delay) that walks a
 * highlight around the frames for several laps, slowing before the target. The per-frame update
 * event plays one step at a time and requests the reward when the list runs out. The reward event
 * fills the reward panel, and Close requests the reward if the animation has not already done so.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using Spine;
using BrinoVex;
using Zero;
using UnityEngine;
using ILGame;
using static BrinoVex.EventDispatcher;

public class DigWindow : UIBaseViewMode
	{
		private UI_DigTreasure.UI_DigWindow window;
		/// <summary>
		/// Lists 1 and 2 are added in child order and lists 3 and 4 in reverse. This index order is
		/// the path the highlight follows, and getRightIndex and setPostion treat it as cyclic.
		/// </summary>
		private List<UI_Public.UI_ItemPublicFrame> rewardList = new List<UI_Public.UI_ItemPublicFrame>();
        public UI_Public.UI_ItemPublicFrame signNode;

        /// <summary>
        /// Seconds elapsed since the last played step.
        /// </summary>
        private float m_time = 0;
		private bool m_isStart = false;
		//挖宝动画
		public int targetIndex = 1;
		public float  startSpeed = 0.08f;
		/// <summary>
		/// Added to the accumulated wait on every step after the lead-in laps, so successive delays
		/// are 0.004, 0.008, 0.012 and so on.
		/// </summary>
		public float durationVal = 0.004f;
		public int loopTimes = 2;
		/// <summary>
		/// Number of passes over index 0 at the fixed startDur before the slowdown begins.
		/// </summary>
		public int startLoopTime = 4;
		public float startDur = 0.01f;

		private List<StepData> m_pieceList = new List<StepData>();
		private int m_playIdx = 0;
		/// <summary>
		/// Required minimum item count. A server result equal to this value is mapped to index 0.
		/// </summary>
		private const int MAX_NUM = 20;
		/// <summary>
		/// Set when the animation finishes and requests the reward, so Close does not request it a
		/// second time.
		/// </summary>
		private bool m_isGetReward;
		//是否已经点击获得的奖励查看

		public override string name => "DigWindow";
		public override string Package => "UI_DigTreasure";

		public override List<string> DependPackageList
		{
			get
			{
				var list = new List<string>();
				list.Add("UI_Common");
				list.Add("UI_Public");
				return list;
			}
		}

		public override EUILiveModel UILiveModel => EUILiveModel.HideDispose;
		public override void Init()
		{
			AddBlackView();

			window = getUiWindow<UI_DigTreasure.UI_DigWindow>();


		rewardList.Clear();
		var con = window.m_cnt_item_list.m_item_list_1;
		for (int i = 0; i < con.numChildren; i++)
		{
			var frame = con.GetChildAt(i) as UI_Public.UI_ItemPublicFrame;
			rewardList.Add(frame);
		}
		con = window.m_cnt_item_list.m_item_list_2;
		for (int i = 0; i < con.numChildren; i++)
		{
			var frame = con.GetChildAt(i) as UI_Public.UI_ItemPublicFrame;
			rewardList.Add(frame);
		}
		con = window.m_cnt_item_list.m_item_list_3;
		for (int i = con.numChildren - 1; i >= 0; i--)
		{
			var frame = con.GetChildAt(i) as UI_Public.UI_ItemPublicFrame;
			rewardList.Add(frame);

		}
		con = window.m_cnt_item_list.m_item_list_4;
		for (int i = con.numChildren - 1; i >= 0; i--)
		{
			var frame = con.GetChildAt(i) as UI_Public.UI_ItemPublicFrame;
			rewardList.Add(frame);
		}

		// Only sends the request. The animation starts in StartGame when the result event arrives.
		window.m_btn_start_dig.onClick.Add(() =>
		{
			//播放动画
			HotSingleton<ILGame.ProxyMgr>.Ins.activityProxy.ReqLuckyCashResult();
		});
		window.m_cnt_reward.onClick.Add(() =>
		{
			
			window.m_ctrl_dig.selectedIndex = 1;
			OnClickClose();
		});

		window.m_btn_close.onClick.Add(() =>
		{
			OnClickClose();
		});
	}
		private void InitItems()
        {
			// Fewer than 20 items leaves the frames unfilled. Items are matched to frames by
			// position.
			if (HotSingleton<ActivityModel>.Ins.LuckyCashItems.Count < MAX_NUM)
			{
				Log.ZeroError("LuckyCashItems奖励元素缺失，数量需要20以上，目前数量count={0}", HotSingleton<ActivityModel>.Ins.LuckyCashItems.Count);
				return;
			}

			for (int i = 0; i < rewardList.Count; i++)
            {
				UI_Public.UI_ItemPublicFrame frame = rewardList[i];
				BagItem data = HotSingleton<ActivityModel>.Ins.LuckyCashItems[i];
				frame.data = data;
				InitItem(frame, data);
			}
        }

		private void InitItem(UI_Public.UI_ItemPublicFrame item, BagItem data)
		{
			item.data = data;
			item.m_qualityCon.selectedIndex = data.ItemQuality;
			FGUIUtils.ShowItemIcon(item.m_itemIcon, data.Icon, IconType.PropItem);
			item.m_num.text = data.Count.ToString();
		}
		private void OnClose()
        {

		}
		public override void AddListener()
		{
			base.AddListener();
			// These three listeners must match the ones removed in RemoveListener.
			EventDispatcher.AddEventListener<int>(EventID.SCENE_GAME_UPDATE_FRAME, Update);
			EventDispatcher.AddEventListener(EventID.ACTIVITY_LUCKYCASH_RESULT, StartGame);
			EventDispatcher.AddEventListener(EventID.ACTIVITY_LUCKYCASH_REWARD, ShowReward);
		}

		public override void RemoveListener()
		{
			EventDispatcher.RemoveEventListener<int>(EventID.SCENE_GAME_UPDATE_FRAME, Update);
			EventDispatcher.RemoveEventListener(EventID.ACTIVITY_LUCKYCASH_RESULT, StartGame);
			EventDispatcher.RemoveEventListener(EventID.ACTIVITY_LUCKYCASH_REWARD, ShowReward);
			base.RemoveListener();
		}

        public override void Show(params object[] data)
		{
			base.Show(data);
			m_isGetReward = false;
			window.m_ctrl_dig.selectedIndex = 0;
			InitItems();
			// With auto-dig on, the window closes straight after filling and the animation is
			// skipped.
			if (HotSingleton<CommonModel>.Ins.IsAutoDigTreasure)
			{
				OnClickClose();
			}
		}

		public override void Close()
        {
            base.Close();
			m_pieceList.Clear();
			//如果没有点击奖励领取，自动领取奖励
            if (!m_isGetReward)
            {
				HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLuckyCashReward();
			}
		}

		public override void OnDestroy()
		{
			base.OnDestroy();
		}

		#region Update
		private void StartGame()
		{
			m_playIdx = 0;
			m_pieceList.Clear();
			Start();
			UpdateView();
			m_isStart = true;
			window.m_ctrl_dig.selectedIndex = 1;
		}
		private void UpdateView()
		{
			window.m_bar_dig.value = m_playIdx;
			window.m_bar_dig.max = m_pieceList.Count;
		}
		private void Start()
		{
			// Example with 20 frames: a result of 20 becomes targetIndex 0. The highlight ends on
			// frame 19, because the step for targetIndex itself is never added.
			targetIndex = HotSingleton<ActivityModel>.Ins.LuckyCashResultIndex == MAX_NUM ? 0 : HotSingleton<ActivityModel>.Ins.LuckyCashResultIndex;

			
			if (targetIndex < 0 || targetIndex > MAX_NUM)
			{
				Log.ZeroError("结果有误，请检查targetIndex={0}", targetIndex);
				return;
			}

			float waitTime = 0;
			float duringVal = durationVal;

			// The first generated step repeats this starting frame.
			int rdnIndex = Utils.Rnd(0, rewardList.Count);
			setPostion(rdnIndex);

			int tmpCurIdx = rdnIndex;
			int curCalIdx = rdnIndex;
			int m_curLoopTime = 0;
			int waitStartLoop = 0;
			int playLoop = 0;
			bool canAddDur = false;
			// Caps the walk at 20 × (4 + 2) + 50 = 170 steps.
			int max = MAX_NUM * (startLoopTime + loopTimes) + 50;

			bool setTargetFail = false;
			float cachedMaxWaitTime = 0;

			for (int i = 0; i < max; i++)
			{
				tmpCurIdx = getRightIndex(tmpCurIdx);

				StepData piece = new StepData();
				piece.index = tmpCurIdx;
				tmpCurIdx++;

				// A pass over index 0 counts toward the lead-in. m_curLoopTime counts a pass only
				// when canAddDur was already true, so the pass that reaches the fourth lead-in lap
				// is not counted. The walk therefore stops at the target on the lap after the
				// sixth pass (or on that pass itself when the target is 0).
				if (curCalIdx == 0)
				{
					if (canAddDur)
					{
						m_curLoopTime++;
					}
					waitStartLoop++;
					playLoop++;
				}

				canAddDur = waitStartLoop >= startLoopTime;
				if (canAddDur)
				{
					waitTime += duringVal;
					piece.waitTime = waitTime;
					cachedMaxWaitTime = waitTime;
				}
				else
				{
					piece.waitTime = startDur;
				}

				// The walk stops before adding the target's step, so the last highlighted frame is
				// the one before targetIndex.
				if (curCalIdx == targetIndex && m_curLoopTime == loopTimes && canAddDur)
				{
					break;
				}

				m_pieceList.Add(piece);

				curCalIdx++;
				curCalIdx = getRightIndex(curCalIdx);

				if (i == max - 1)
				{
					Log.ZeroError("curCalIdx ={0}，targetIndex={1},m_curLoopTime={2},loopTimes={3},canAddDur={4}", curCalIdx, targetIndex, m_curLoopTime, loopTimes, canAddDur);
					setTargetFail = true;
				}
			}

			// If the cap was hit, appends at most 30 steps at the last accumulated wait. It stops
			// when the running index after a step equals targetIndex.
			if (setTargetFail)
			{
				for (int i = 0; i < MAX_NUM * 1.5; i++)
				{
					tmpCurIdx = getRightIndex(tmpCurIdx);
					StepData piece = new StepData();
					piece.index = tmpCurIdx;
					piece.waitTime = cachedMaxWaitTime;
					tmpCurIdx++;
					if (tmpCurIdx == targetIndex)
					{
						setTargetFail = false;
						break;
					}
					m_pieceList.Add(piece);
				}

				if (setTargetFail)
				{
					Log.ZeroError("找不到结果targetIndex={0}", targetIndex);
				}
			}
		}
		private void Update(int ms)
		{
			// Until m_isStart is set, and while the step list is empty, update events do nothing.
			if (m_isStart)
			{
				m_time += ms / 1000f;
				if (m_pieceList.Count > 0)
				{
					if (m_playIdx >= m_pieceList.Count)
					{
						Log.Zero2("Play done!");
						m_isStart = false;
						m_isGetReward = true;
						// Runs once after the last step, clearing m_isStart and requesting the
						// reward.
						HotSingleton<ProxyMgr>.Ins.activityProxy.ReqLuckyCashReward();
						return;
					}

					var step = m_pieceList[m_playIdx];

					// waitTime is the delay since the previous step, because m_time is reset on
					// each step.
					if (m_time >= step.waitTime)
					{
						m_time = 0;
						m_playIdx++;
						//move piece
						setPostion(step.index);

					}
					UpdateView();
				}
			}
		}

		/// <summary>
		/// Wraps only past the end, since callers only ever add one to the index.
		/// </summary>
		int getRightIndex(int idx)
		{
			if (idx >= rewardList.Count)
			{
				idx = 0;
			}
			return idx;
		}
		private void setPostion(int index)
		{
			// Clears only the previous frame, so it assumes the highlight moves one frame per
			// step. Index 0 wraps to the last frame.
			int temp = index - 1;
			if (temp == -1)
			{
				temp = rewardList.Count - 1;
			}
			var oldNode = rewardList[temp];
			oldNode.selected = false;
			signNode = rewardList[index];
			signNode.selected = true;
		}
		#endregion
		 /// <summary>
		 /// One animation step: the frame to highlight and the delay before highlighting it.
		 /// </summary>
		 class StepData
		{
			public int index;
			public float waitTime;

		}

		private void ShowReward()
		{
			// Runs on the reward event. A null reward is logged after switching to the reward
			// page.
			window.m_ctrl_dig.selectedIndex = 2;
			var view = window.m_cnt_reward.m_item as UI_Public.UI_ItemPublicFrame;
			var data = HotSingleton<ActivityModel>.Ins.LuckyCashReward;
			if (data== null)
			{
				Log.ZeroError("奖励数据为null");
				return;
			}
			InitItem(view,data);
			window.m_cnt_reward.m_txt_name.text = data.ItemName;
		}
	}
