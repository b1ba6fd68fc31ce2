/*
 * Renders the weekly sign-in panel of LimitActivityWindow for the SignInWeek activity. Init loads
 * the reward configs with getConfigLoginRewardVoList(1) and wires the list and the claim button.
 * UpdateView runs on Show and on ACTIVITY_COMMON_UPDATE. It rebuilds the claimed days from Ext1
 * and then sets the item count that drives awardListRenderer. The list carries one extra leading
 * row that is always hidden.
 */
using System.Collections.Generic;
using UnityEngine;
using ILGame;
using BrinoVex;

public class LimitWelfareLimitRegisterView : UIViewBase
{
	private UI_LimitActivity.UI_LimitActivityWindow welfareWindow;
	private UI_LimitActivity.UI_LimitWelfareLimitRegisterView limitRegisterView;
	private LimitActivityWindow m_mainWindow;
	//连续签到
	List<ConfigLoginRewardVO> getConfigSignVoList;
    public override void Init(FairyGUI.GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);

        m_mainWindow = getWindow<LimitActivityWindow>();
        welfareWindow = getUiWindow<UI_LimitActivity.UI_LimitActivityWindow>();
        limitRegisterView = welfareWindow.m_LimitWelfareLimitRegisterView;
        
        limitRegisterView.m_awardList.itemRenderer = awardListRenderer;
        limitRegisterView.m_getButton.onClick.Add(getButtonClick);
		getConfigSignVoList = HotSingleton<ConfigLoginRewardMgr>.Ins.getConfigLoginRewardVoList(1);
    }

    //渲染列表
    void awardListRenderer(int index, FairyGUI.GObject obj)
	{
		// Row 0 is a hidden spacer, so list index i shows config entry i-1. With 7 configs the
		// list has 8 rows and row 7 shows the seventh entry; rows past that are left as they are.
		UI_LimitActivity.UI_signInAwardItem item = obj as UI_LimitActivity.UI_signInAwardItem;
		if (index == 0)
		{
			item.visible = false;
		}
		else if (index-1 < getConfigSignVoList.Count)
		{
			item.visible = true;
			var value = getConfigSignVoList[index-1];
			if (value != null)
			{
				item.title = value.day.FormatStringByLangID(520093);
				// Only the first award triple is displayed; any further awards in value.award are
				// not shown.
				CommonConfigItemData data = new CommonConfigItemData().Creation(value.award[0][0], 0,  value.award[0][1],0, value.award[0][2],true);
				m_mainWindow.setItemData(item.m_itemAward, data);
				// Icon state 2 means claimed, 1 means the day has arrived (day <= Process) but is
				// unclaimed, and 0 means a later day. With claimed [1] and Process 2, day 1 shows
				// 2 and day 2 shows 1.
				if (judgeIsSignIn(value.day))
					item.m_SignInIcon.selectedIndex = 2;
				else
				{
					//还没签到，判断是否已经请求过签到
					if (value.day <= activityInfo.Process)
						item.m_SignInIcon.selectedIndex = 1;
					else
						item.m_SignInIcon.selectedIndex = 0;
				}
			}
		}
	}

	//判断这一天是否已经签到
	bool judgeIsSignIn(int day)
	{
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
		// Sends the claim for SignInWeek only; the view updates when UpdateView runs again.
		HotSingleton<ProxyMgr>.Ins.activityProxy.ReqActivityTakeReward((int)Global.LimitActivityID.SignInWeek);
	}

	List<int> signInList = new List<int>();   //签到的列表
	ActivityInfo activityInfo;
	public void UpdateView()
	{
		activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityById((int)Global.LimitActivityID.SignInWeek);
		if (activityInfo == null)
			return;
		signInList.Clear();
		// Ext1 is a comma-separated list of claimed reward config ids turned into days through
		// getVO. Unknown ids are dropped and int.Parse throws on a non-numeric piece.
		if (activityInfo.Ext1 != "")
		{
			//领取的id
			string[] strArr = activityInfo.Ext1.Split(',');
			for (int i = 0; i < strArr.Length; i++)
			{
				var vo = HotSingleton<ConfigLoginRewardMgr>.Ins.getVO(int.Parse(strArr[i]));//领取奖励Id
                if(vo!=null)
				    signInList.Add(vo.day);
			}
		}
		if (getConfigSignVoList != null)
		{
			// One extra row for the hidden spacer at index 0.
			limitRegisterView.m_awardList.numItems = getConfigSignVoList.Count + 1;
		}
		limitRegisterView.m_timeText.SetVar("time", Utils.ReturnActivityTime(activityInfo.StartTime, activityInfo.EndTime, true)).FlushVars();
		// A claimed current day disables the button with the 520094 text and ends the method
		// early.
		if (judgeIsSignIn(activityInfo.Process))
		{
			//已经签到
			limitRegisterView.m_getButton.enabled = false;
			limitRegisterView.m_getButton.title = 520094.FormatStringByLangID();
			return;
		}

		// The button is disabled only when Process is past the last configured day and claimed
		// days are at least as many as the configs; in every other case it is enabled with the
		// 520097 text.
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
