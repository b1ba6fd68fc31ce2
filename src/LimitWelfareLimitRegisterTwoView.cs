/*
 * Renders a continuous-login reward panel inside LimitActivityWindow for the ContinueLogin
 * activity. Init wires the award list and claim button and loads the reward configs once with
 * getConfigLoginRewardVoList(3). UpdateView runs on Show and on every ACTIVITY_COMMON_UPDATE. It
 * reloads the activity, rebuilds the claimed days from Ext1 and then sets the item count, which
 * drives awardListRenderer for each row. The renderer and the button logic both read the
 * signInList and activityInfo fields that UpdateView fills, so it must run before rows are drawn.
 */
using System.Collections.Generic;
using UnityEngine;
using ILGame;
using BrinoVex;

public class LimitWelfareLimitRegisterTwoView : UIViewBase
{
	private UI_LimitActivity.UI_LimitActivityWindow welfareWindow;
	private UI_LimitActivity.UI_LimitWelfareLimitRegisterTwoView limitRegisterView;
	private LimitActivityWindow m_mainWindow;
	//连续签到
	List<ConfigLoginRewardVO> getConfigSignVoList;
    public override void Init(FairyGUI.GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);

        m_mainWindow = getWindow<LimitActivityWindow>();
        welfareWindow = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        limitRegisterView = welfareWindow.m_LimitWelfareLimitRegisterTwoView;
		

		limitRegisterView.m_awardList.itemRenderer = awardListRenderer;
		limitRegisterView.m_awardList.itemProvider = GetListItemResource;
		limitRegisterView.m_getButton.onClick.Add(getButtonClick);
		// Loaded only here, so config rows are fixed for the life of this view once Init has run.
		getConfigSignVoList = HotSingleton<ConfigLoginRewardMgr>.Ins.getConfigLoginRewardVoList(3);
    }

	//返回子项的类型
	string GetListItemResource(int index)
	{
		// The seventh row (index 6) uses the Three item layout and every other index uses the Two
		// layout; with fewer than seven configs the Three layout never appears.
		if (index == 6)
		{
			return UI_LimitActivity.UI_signInAwardThreeItem.URL;
		}
		else
		{
			return UI_LimitActivity.UI_signInAwardTwoItem.URL;
		}
	}
   
	//渲染列表
	void awardListRenderer(int index, FairyGUI.GObject obj)
	{
		// Both branches fill the row the same way and differ only in the item class; indexes at or
		// past the config count are left unfilled.
		if (obj is UI_LimitActivity.UI_signInAwardTwoItem)
		{
			var fobj = obj as UI_LimitActivity.UI_signInAwardTwoItem;
			if (index < getConfigSignVoList.Count)
			{ 
				var value = getConfigSignVoList[index];
				if (value != null)
				{
					fobj.title = value.day.FormatStringByLangID(520093);
					// Only the first award triple is shown, its three values going to Creation's
					// first, third and fifth arguments; further entries in value.award are not
					// displayed.
					CommonConfigItemData data = new CommonConfigItemData().Creation(value.award[0][0], 0,  value.award[0][1],0, value.award[0][2],true);
					m_mainWindow.setItemData(fobj.m_itemAward, data);
					// Icon state 2 means the day is claimed, 1 means the day has arrived (day <=
					// Process) but is unclaimed, and 0 means a later day. For example, with
					// claimed days [1,2] and Process 3, day 2 shows 2, day 3 shows 1 and day 4
					// shows 0.
					if (judgeIsSignIn(value.day))
						fobj.m_SignInIcon.selectedIndex = 2;
					else
					{
						//还没签到，判断是否已经请求过签到
						if (value.day <= activityInfo.Process)
							fobj.m_SignInIcon.selectedIndex = 1;
						else
							fobj.m_SignInIcon.selectedIndex = 0;
					}
				}
			}
		}
		else
		{
			var fobj = obj as UI_LimitActivity.UI_signInAwardThreeItem;
			if (index < getConfigSignVoList.Count)
			{ 
				var value = getConfigSignVoList[index];
				if (value != null)
				{ 
					fobj.title = value.day.FormatStringByLangID(520093);
					CommonConfigItemData data = new CommonConfigItemData().Creation(value.award[0][0], 0,  value.award[0][1],0, value.award[0][2],true);
					m_mainWindow.setItemData(fobj.m_itemAward, data);
					if (judgeIsSignIn(value.day))
						fobj.m_SignInIcon.selectedIndex = 2;
					else
					{ 
						//还没签到，判断是否已经请求过签到
						if (value.day <= activityInfo.Process)
							fobj.m_SignInIcon.selectedIndex = 1;
						else
							fobj.m_SignInIcon.selectedIndex = 0;
					}
				}
			}
		}
	}

	//判断这一天是否已经签到
	bool judgeIsSignIn(int day)
	{
		// Returns on the first match, so duplicate days in signInList do no harm; an empty list
		// means no day counts as claimed.
		for (int i = 0; i < signInList.Count; i++)
		{
			if (day == signInList[i])
			{
				return true;
			}
		}
		return false;
	}

	void getButtonClick()
	{
		// Only sends the claim request; the panel changes when UpdateView runs again, such as on
		// the ACTIVITY_COMMON_UPDATE event this view listens to.
		HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward((int)Global.LimitActivityID.ContinueLogin);
	}

	List<int> signInList = new List<int>();   //签到的列表
	ActivityInfo activityInfo;
	public void UpdateView()
	{
		activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityById((int)Global.LimitActivityID.ContinueLogin);
		// With no activity data the method stops, so the list, time text and button keep whatever
		// they last showed.
		if (activityInfo == null)
			return;
		signInList.Clear();
		// Ext1 holds comma-separated reward config ids, each mapped through getVO to its day; ids
		// without a config are skipped and int.Parse throws on a non-numeric piece. For example,
		// two ids whose configs have days 1 and 2 give signInList [1,2].
		if (activityInfo.Ext1 != "")
		{
			//领取的id
			string[] strArr = activityInfo.Ext1.Split(',');
			for (int i = 0; i < strArr.Length; i++)
			{
				var vo = HotSingleton<ConfigLoginRewardMgr>.Ins.getVO(int.Parse(strArr[i]));//领取奖励Id
				if (vo != null)
					signInList.Add(vo.day);
			}
		}
		if (getConfigSignVoList != null)
		{
			// Setting numItems re-renders the rows, which is why signInList and activityInfo are
			// refreshed above it.
			limitRegisterView.m_awardList.numItems = getConfigSignVoList.Count;
		}
		limitRegisterView.m_timeText.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime)).FlushVars();
		// If the current Process day is already claimed, the button is disabled with the 520094
		// text and the check below is skipped.
		if (judgeIsSignIn(activityInfo.Process))
		{
			//已经签到
			limitRegisterView.m_getButton.enabled = false;
			limitRegisterView.m_getButton.title = 520094.FormatStringByLangID();
			return;
		}

		// Otherwise the button is disabled only once Process is past the last configured day and
		// at least as many days are claimed as there are configs. With 7 configs, Process 8 and 7
		// claimed days it is disabled, while Process 8 with 6 claimed leaves it enabled.
		if (activityInfo.Process > getConfigSignVoList.Count && signInList.Count >= getConfigSignVoList.Count)
		{   //领取奖励完全后&& 已经签到完成领取所有奖励
			limitRegisterView.m_getButton.enabled = false;
		}
		else
		{
			limitRegisterView.m_getButton.enabled = true;
		}
		limitRegisterView.m_getButton.title = 520097.FormatStringByLangID();

	}

    public override void AddListener()
    {
		// Added here and removed in RemoveListener with the same handler, so activity updates
		// refresh the panel only while listeners are attached.
		EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateView);
		base.AddListener();
    }

    public override void RemoveListener()
    {
		EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, UpdateView);
		base.RemoveListener();
    }

	public override void Show(params object[] data)
	{
		base.Show(data);
		UpdateView();
	}

    private void closeButtonClick()
    {
    }
	public override void Close()
	{
		base.Close();
	}
}
