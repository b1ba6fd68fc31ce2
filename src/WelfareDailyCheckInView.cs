/*
 * Shows the daily sign-in page: a list of sign-in days with their reward and state, a sign button,
 * and a continuous-sign reward whose items fill a second list. Data arrives only through
 * ACTIVITY_DAILYCHECKIN_UPDATE as an AckSignInfo whose Flag_ fields say which parts are present,
 * and UpdateView updates just those parts while keeping earlier values. isGetAward picks the first
 * continuous reward row not yet claimed and stores it in rewardsVoData, which the extra list
 * renderer and the claim button then read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FairyGUI;
using ILGame;
using LitJson;
using UI_Welfare;
using UnityEngine;
using BrinoVex;
using Zero;


public class WelfareDailyCheckInView : UIViewBase
{
    private UI_Welfare.UI_WelfareWindow welfareWindow;
    private UI_Welfare.UI_WelfareDailyCheckInView dailyCheckInView;
    private WelfareWindow m_mainWindow;

    /// <summary>
    /// Continuous reward rows for the current continuous day count, refilled on every isGetAward
    /// call.
    /// </summary>
    private List<ConfigMoreDayRewardsVO> configSignVo;

    private ProtoVO.AckSignInfo ackSignInfo;

    /// <summary>
    /// Copy of the latest sign info so the list renderer can read entries by index after the
    /// message is handled.
    /// </summary>
    private List<ProtoVO.PBSignInfo> signInfoList;

    /// <summary>
    /// First unclaimed continuous reward row, or null when every row is claimed.
    /// </summary>
    private ConfigMoreDayRewardsVO rewardsVoData;

    /// <summary>
    /// Days whose continuous reward has already been claimed, as sent by the server.
    /// </summary>
    List<int> continuousRewardIdsList = new List<int>();

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        this.m_mainWindow = this.getWindow<WelfareWindow>();
        this.welfareWindow = this.getUiWindow<UI_WelfareWindow>();
        dailyCheckInView = welfareWindow.m_WelfareDailyCheckInView;

        // Renderers are set here; they run only when UpdateView sets numItems.
        dailyCheckInView.m_signAwardList.itemRenderer = this.signAwardListRenderer;
        dailyCheckInView.m_extraAwardList.itemRenderer = this.extraAwardListRenderer;
        dailyCheckInView.m_signInButton.onClick.Add(this.signInButtonClick);
        dailyCheckInView.m_studyButton.onClick.Add(this.studyButtonClick);
        dailyCheckInView.m_boxButton.onClick.Add(this.boxButtonClick);
    }

    void signAwardListRenderer(int index, GObject obj)
    {
        UI_signInAwardItem item = obj as UI_signInAwardItem;
        if (index < signInfoList.Count)
        {
            ProtoVO.PBSignInfo pBSignInfo = signInfoList[index];
            // The state always drives the icon; when no config row is found the title and reward
            // are left untouched.
            ConfigSignVO configSignVo = HotSingleton<ConfigSignMgr>.Ins.getVO(pBSignInfo.ConfigId);
            item.m_SignInIcon.selectedIndex = pBSignInfo.State; 
            if (configSignVo != null)
            {
                // Only the first award entry is shown, its three values passed to Creation in
                // order.
                List<int> reward = configSignVo.award[0];
                item.title = FGUIUtils.FormatStringByLangID(520093, configSignVo.day);
                item.m_isShowDouble.selectedIndex = configSignVo.VIPUser;//是否是VIP奖励
                CommonConfigItemData data = new CommonConfigItemData().Creation(reward[0], 0, reward[1], 0, reward[2]);
                m_mainWindow.setItemData(item.m_itemAward, data);
            }
        }
    }

    void extraAwardListRenderer(int index, GObject obj)
    {
        if (index < rewardsVoData.rewards.Count)
        {
            List<int> item = rewardsVoData.rewards[index];
            CommonConfigItemData data = new CommonConfigItemData().Creation(item[0], 0, item[1], 0, item[2]);
            m_mainWindow.setItemData(obj, data);
        }
    }

	//签到 button
	void signInButtonClick()
	{
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqSign();
    }

    //领取当前最新 button
    void studyButtonClick()
    {
        // Nothing is sent when isGetAward found no unclaimed row.
        if (rewardsVoData != null)
        {
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqContinuousReward(rewardsVoData.day);
        }
    }

    //宝箱
    void boxButtonClick()
    {
        m_mainWindow.updaetCheckInAwardView();
    }

	//刷新签到界面
	public void UpdateView(object obj)
	{
		if(obj != null && obj is ProtoVO.AckSignInfo)
		{
			ackSignInfo = obj as ProtoVO.AckSignInfo;

			// The day list is rebuilt only when the message carries SignInfo; otherwise the
			// previous list stays.
			if(ackSignInfo.SignInfoFlag_)
			{
				if (signInfoList == null)
				{
					signInfoList = new List<ProtoVO.PBSignInfo>();
				}
				else
				{
					signInfoList.Clear();
				}
				for(int i=0; i<ackSignInfo.SignInfo.Count; i++)
				{
					signInfoList.Add(ackSignInfo.SignInfo[i]);
				}

                dailyCheckInView.m_signAwardList.numItems = signInfoList.Count;
			}

            // Claimed ids are copied from every message whatever their flag, since isGetAward
            // checks against this list.
            continuousRewardIdsList.Clear();
            for(int i = 0;i<ackSignInfo.ContinuousRewardIds.Count;i++)
            {
                continuousRewardIdsList.Add(ackSignInfo.ContinuousRewardIds[i]);
            }

            if (ackSignInfo.CanSignFlag_)
			{
                dailyCheckInView.m_signInButton.enabled = ackSignInfo.CanSign;
            }
			if(ackSignInfo.SignDayFlag_)
			{
                // signInfoList is still null if no message with SignInfo has arrived yet; the maximum is then 0.
                dailyCheckInView.m_signInDay.SetVar("day",ackSignInfo.SignDay.ToString()).SetVar("maxDay",(signInfoList != null ? signInfoList.Count : 0).ToString()).FlushVars();
            }
            if (ackSignInfo.ContinuousDayFlag_)
            {
                m_mainWindow.checkInAwardView.m_continuousDayText.SetVar("day", ackSignInfo.ContinuousDay.ToString()).FlushVars();
            }
            // Recomputed when either claimed ids or the day count change, using this message's
            // ContinuousDay.
            if (ackSignInfo.ContinuousRewardIdsFlag_ || ackSignInfo.ContinuousDayFlag_)
            {
                bool boo = isGetAward(ackSignInfo.ContinuousDay);
                dailyCheckInView.m_studyButton.enabled = boo;
                if (boo)
                {
                    // rewardsVoData is non-null whenever isGetAward returned true.
                    dailyCheckInView.m_extraAwardList.numItems = rewardsVoData.rewards.Count;
                    dailyCheckInView.m_boxButton.m_isShowLight.selectedIndex = 1;
                }
                else
                {
                    dailyCheckInView.m_extraAwardList.numItems = 0;
                    dailyCheckInView.m_boxButton.m_isShowLight.selectedIndex = 0;
                }
            }
        }
	}


    bool isGetAward(int day)
    {
        // Picks the first row whose day is not claimed, e.g. rows for days 3 and 7 with day 3
        // claimed give the day-7 row.
        configSignVo = HotSingleton<ConfigMoreDayRewardsMgr>.Ins.getDayAwardList(day);
        rewardsVoData = null;
        for (int index = 0; index < configSignVo.Count;index++)
        {
            if(judgeConfigSingVo(configSignVo[index].day))
            {
                rewardsVoData = configSignVo[index];
                break;
            }
        }

        if (rewardsVoData == null)
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns true when the day is absent from the claimed list; an empty list makes every day
    /// unclaimed.
    /// </summary>
    bool judgeConfigSingVo(int day)
    {
        for (int index = 0; index < continuousRewardIdsList.Count; index++)
        {
            if(continuousRewardIdsList[index] == day)
            {
                return false;
            }
        }
        return true;
    }

    //监听方法
    public override void AddListener()
    {
        EventDispatcher.AddEventListener<ProtoVO.AckSignInfo>(EventID.ACTIVITY_DAILYCHECKIN_UPDATE, this.UpdateView);
        base.AddListener();
    }

    public override void RemoveListener()
    {
        EventDispatcher.RemoveEventListener<ProtoVO.AckSignInfo>(EventID.ACTIVITY_DAILYCHECKIN_UPDATE, this.UpdateView);
        base.RemoveListener();
    }


    /// <summary>
    /// 显示
    /// </summary>
    /// <param name="data"></param>
    public override void Show(params object[] data)
    {
        base.Show(data);
    }

    void closeButtonClick()
    {

    }



    /// <summary>
    /// 关闭
    /// </summary>
    public override void Close()
    {
        base.Close();
    }
}
