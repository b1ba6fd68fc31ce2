/*
 * Runs the ancient blessing lottery page: a grid of award slots built from the config list, each
 * marked as already drawn or still available according to the activity data, plus a button that
 * either sends a draw request or opens a prompt. Show and ACTIVITY_COMMON_UPDATE both run
 * refreshActivity, which rebuilds the drawn id list and the list of slot indexes still eligible
 * for the flashing effect. A draw result arrives through updateView, which either shows the reward
 * at once or starts a repeating timer whose ticks flash random eligible slots before landing on
 * the won one. configId holds the pending result between the ack and the final tick, so Close can
 * still show the reward if the animation is cut short.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using ILGame;
using LitJson;
using ProtoVO;
using UI_Welfare;
using UnityEngine;
using BrinoVex;
using Zero;


public class WelfareAncientBenedictionView : UIViewBase
{
    /// <summary>
    /// Config ids already drawn, parsed from the activity's Ext1 with today's id (oneDayConfigId)
    /// left out.
    /// </summary>
    List<int> m_ids = new List<int>();
    private UI_Welfare.UI_WelfareWindow m_limitActivityWindow;
    private WelfareWindow m_mainWindow;
    private UI_WelfareAncientBenedictionView m_view = null;
    private ActivityInfo m_activityInfo = null;
    List<ConfigAncientBlessingVO> m_configs;
    /// <summary>
    /// Maps slot index to the child named "award" plus that index; indexes match positions in
    /// m_configs, so config i is always drawn into slot i.
    /// </summary>
    Dictionary<int, UI_ancientAwardItem> m_lotteryList;
    /// <summary>
    /// Config id of the latest draw result; reset to 0 once its reward tips are shown or the timer
    /// stops, and 0 means nothing is pending.
    /// </summary>
    int configId = 0;
    /// <summary>
    /// Today's drawn config id taken from Ext2, or 0 when Ext2 is empty.
    /// </summary>
    int oneDayConfigId = 0;
    /// <summary>
    /// True while the flash animation runs; itemRenderer then leaves selection marks alone so a
    /// refresh mid-animation does not wipe them.
    /// </summary>
    bool isAni = false;
    FixedTimer m_lotteryTimer = null;
    /// <summary>
    /// With 30 ticks at 0.1 s, the flash animation lasts about 3 seconds.
    /// </summary>
    float m_timeSpace = 0.1f;
    int m_timeNum = 30;//奖励显示次数

    /// <summary>
    /// Slot indexes whose config is not yet drawn; only these are flashed during the animation.
    /// </summary>
    List<int> effectShowList = new List<int>() ;//特效 未显示过的显示
    /// <summary>
    /// Works as a shuffle bag: each tick removes one random index, and it is refilled from
    /// effectShowList only when empty.
    /// </summary>
    List<int> effectShowListTemporary = new List<int>() ;//特效 临时List
    /// <summary>
    /// Index of the slot currently flashed, or -1 when none.
    /// </summary>
    int m_selectIndex = 0;

    public override void Init(GComponent ui, UIWindowBase window)
    {
        base.Init(ui, window);
        this.m_mainWindow = this.getWindow<WelfareWindow>();
        this.m_limitActivityWindow = this.getUiWindow<UI_WelfareWindow>();
        m_view = this.m_limitActivityWindow.m_WelfareAncientBenedictionView;
        initView();
    }

    void initView()
    {
        m_view.m_benedictionButton.onClick.Add(onClickLottery);
        m_view.m_recordItem.onClick.Add(recordItemClick);
        m_configs = HotSingleton<ConfigAncientBlessingMgr>.Ins.getList();
        m_lotteryList = new Dictionary<int, UI_ancientAwardItem>();
        for (int index = 0; index < m_configs.Count; index++)
        {
            UI_ancientAwardItem item = m_view.GetChild("award" + index) as UI_ancientAwardItem;
            m_lotteryList[index] = item;
        }
    }

    public override void Show(params object[] data)
    {
        base.Show(data);
        isAni = false;
        refreshActivity();
    }

    public override void AddListener()
    {
        base.AddListener();
        EventDispatcher.AddEventListener<AckAncientBlessingLottery>(EventID.ACTIVITY_AncientBenediction_UPDATE, this.updateView);
        EventDispatcher.AddEventListener(EventID.ACTIVITY_COMMON_UPDATE, this.refreshActivity);
    }

    public override void RemoveListener()
    {
        base.RemoveListener();
        EventDispatcher.RemoveEventListener<AckAncientBlessingLottery>(EventID.ACTIVITY_AncientBenediction_UPDATE, this.updateView);
        EventDispatcher.RemoveEventListener(EventID.ACTIVITY_COMMON_UPDATE, this.refreshActivity);
    }

    void updateView(AckAncientBlessingLottery obj)
    {
        if (!m_view.visible)
        {
            return;
        }
        m_selectIndex = -1;
        configId = obj.ConfigId;
        // With at most one eligible slot, or with the toggle selected, the animation is skipped
        // and the reward tips appear straight away.
        if (effectShowList.Count <= 1 || m_view.m_toggleAni.selected)
        {
            showLotteryRewardTips();
            return;
        } 
        clearSelected();
        if (m_lotteryTimer == null)
        {
            isAni = true;
        }
        // Starts the 30-tick timer; lotteryTimeDownCallBack stops it on the last tick.
        m_lotteryTimer = HotSingleton<ZeroTimerManager>.Ins.StartRepeatFixTimer(m_timeNum, m_timeSpace, lotteryTimeDownCallBack);
    }

    void refreshActivity()
    {
        if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
        {
           m_view.m_tipsText.text = FGUIUtils.FormatStringByLangID(747206);
        }
        else
        {
            m_view.m_tipsText.text = FGUIUtils.FormatStringByLangID(1000001);
        }

        // Reset before the visibility check so a hidden view keeps no stale id.
        oneDayConfigId = 0;
        if (!m_view.visible)
        {
            return;
        }
        m_activityInfo = HotSingleton<ActivityModel>.Ins.GetActivityByType(ActivityType.WelfareAncientBenediction);
        if (m_activityInfo != null)
        {
            m_view.m_ctrl_price_type.selectedIndex = 0;
            // Process is shown raw by default, times 10 in the first channel branch, and divided
            // by 100 with two decimals in the foreign/area branch, e.g. 1250 becomes "12.50"; the
            // price type controller index follows the branch (0, 1, 2).
            m_view.m_figureText.SetVar("num",m_activityInfo.Process.ToString()).FlushVars();
            if(HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
            {
                m_view.m_figureText.SetVar("num", (m_activityInfo.Process*10).ToString()).FlushVars();//粉钻
                m_view.m_ctrl_price_type.selectedIndex = 1;
            }
            else if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
            {
                m_view.m_ctrl_price_type.selectedIndex = 2;
                var num = (float)m_activityInfo.Process / 100;  
                m_view.m_figureText.SetVar("num", num.ToString("#0.00")).FlushVars();
            }

            // Entries that do not parse, such as the single empty entry from an empty Ext1, are
            // skipped; today's id is excluded so itemRenderer marks its slot as selected instead.
            string[] idStrs = m_activityInfo.Ext1.Split(',');
            if (m_activityInfo.Ext2 != "")
            {
                // Ext2 must be numeric when non-empty, since int.Parse throws otherwise.
                oneDayConfigId = int.Parse(m_activityInfo.Ext2);
            }
            m_ids.Clear();
            for (int index1 = 0; index1 < idStrs.Length; index1++)
            {
                int value = 0;
                if (int.TryParse(idStrs[index1], out value))
                {
                    if (value != oneDayConfigId)
                    {
                        m_ids.Add(value);
                    }
                }
            }
            // Both lists are emptied before itemRenderer refills effectShowList; the empty bag
            // makes the next tick refill itself from the new list.
            effectShowList.Clear() ;
            effectShowListTemporary.Clear();
            for (int index = 0; index < m_configs.Count; index++)
            {
                itemRenderer(index, m_lotteryList[index]);
            }

            // RewardState picks the button state that onClickLottery reads: 0 opens the recharge
            // prompt, 1 draws and shows the red dot, 2 shows a language tip.
            m_view.m_buttonCon.selectedIndex =(int) m_activityInfo.RewardState;
            if(m_view.m_buttonCon.selectedIndex == 1)
            {
                m_view.m_benedictionButton.GetChild("redPoint").visible = true;
            }
            else
            {
                m_view.m_benedictionButton.GetChild("redPoint").visible = false;
            }
        }
    }

    void lotteryTimeDownCallBack(FixedTimer timer)
    {
        // On the last tick the flash is cleared and the won slot is marked from configId % 10000 -
        // 1, e.g. configId 10003 gives slot 2, before the reward tips show and the timer stops.
        if (timer.triggeredTimes == this.m_timeNum)
        {
            if(m_selectIndex >= 0 && m_lotteryList.Count > m_selectIndex)
            { 
                m_lotteryList[m_selectIndex].m_select.selectedIndex = 0;//闪下一格子
            }
            int select= configId % 10000 - 1;
            if (m_lotteryList.Count > select)
            {
                m_lotteryList[select].m_select.selectedIndex = 1;
                m_lotteryList[select].m_item.grayed = true;
            }
            ConfigAncientBlessingVO vo = HotSingleton<ConfigAncientBlessingMgr>.Ins.getVO(configId);
            HotSingleton<TipsMgr>.Ins.ShowRewardTips(vo.reward);
            stopTimer();
        }else
        {
            if (m_selectIndex >= 0 && m_lotteryList.Count > m_selectIndex)
            {
                m_lotteryList[m_selectIndex].m_select.selectedIndex = 0;//闪下一格子
            }
            //随机出现下一个格子
            if (effectShowListTemporary.Count <= 0)
            {
                for(int i=0;i < effectShowList.Count;i++)
                {
                    effectShowListTemporary.Add(effectShowList[i]);
                }
            }
            int listSelect = Utils.Rnd(0, effectShowListTemporary.Count);
            int select = effectShowListTemporary[listSelect];
            effectShowListTemporary.RemoveAt(listSelect);
           
            if (m_lotteryList.Count > select)
            {
                m_lotteryList[select].m_select.selectedIndex = 1;
            }
            // Remembered so the next tick can clear this slot's highlight.
            m_selectIndex = select;
        }
    }

    private void clearSelected()
    {
        for (int index = 0; index < m_lotteryList.Count; index++)
        {
            m_lotteryList[index].m_select.selectedIndex = 0;
        }
    }

    void stopTimer()
    {
        // Clearing configId here is why Close calls showLotteryRewardTips first; in the other
        // order the pending reward would never be shown.
        m_lotteryTimer?.Stop();
        m_lotteryTimer = null;
        configId = 0;
        isAni = false;
    }

    void itemRenderer(int index, GObject cell)
    {
        UI_ancientAwardItem ancientAwardItem = cell as UI_ancientAwardItem;
        if (m_configs.Count > index)
        {
            ConfigAncientBlessingVO configAncientBlessingVO = m_configs[index];
            // Only the reward's first three values are used, passed in order to Creation.
            CommonConfigItemData itemData = new CommonConfigItemData().Creation(configAncientBlessingVO.reward[0], 0, configAncientBlessingVO.reward[1], 0, configAncientBlessingVO.reward[2]);
            m_mainWindow.setItemData(ancientAwardItem.m_item, itemData);
            ancientAwardItem.m_item.grayed = false;
            // Drawn configs are grayed out; undrawn ones become eligible for the flash animation.
            if (m_ids.Contains(configAncientBlessingVO.id))
            {
                ancientAwardItem.grayed = true;
                ancientAwardItem.m_select.selectedIndex = 0;
            }
            else
            {
                ancientAwardItem.grayed = false;
                effectShowList.Add(index) ;
            }
            // When not animating, today's slot is marked selected with its item grayed, and every
            // other slot is unmarked.
            if (!isAni && oneDayConfigId == configAncientBlessingVO.id)
            {
                ancientAwardItem.m_select.selectedIndex = 1;
                ancientAwardItem.m_item.grayed = true;
                return;
            }
            else if (!isAni && oneDayConfigId != configAncientBlessingVO.id)
            {
                ancientAwardItem.m_select.selectedIndex = 0;
            }
        }
    }

    void onClickLottery(EventContext context)
    {
        if (m_view.m_buttonCon.selectedIndex == 0)
        {
            int textid = 180030;
            // The foreign/area check runs last, so its text id wins when both flags hold.
            if (HotSingleton<ConfigServiceMgr>.Ins.IsDouyinIOSOpen())
            {
                textid = 190030;//粉钻提示
            }
            if (HotSingleton<SDKManager>.Ins.IsForeignOrArea())
            {
                textid = 10002;
            }
            HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(textid, () =>
            {
                Singleton<WindowManager>.Instance.Open<RechargeWindow>();
            });
        }
        else if (m_view.m_buttonCon.selectedIndex == 2)
        {
            HotSingleton<TipsMgr>.Ins.ShowLanguageTips(747100);
        }
        else
        {
            // The server's answer comes back through ACTIVITY_AncientBenediction_UPDATE into
            // updateView.
            HotSingleton<ProxyMgr>.Ins.activityProxy.ReqAncientBlessingLottery();
        }
    }

    void showLotteryRewardTips()
    {
        // Because configId is cleared after showing, a second call shows nothing, so Close cannot
        // repeat tips already shown.
        if (configId != 0)
        {
            ConfigAncientBlessingVO vo = HotSingleton<ConfigAncientBlessingMgr>.Ins.getVO(configId);
            HotSingleton<TipsMgr>.Ins.ShowRewardTips(vo.reward);
            configId = 0;
        }
    }

    void recordItemClick()
    {
        HotSingleton<ProxyMgr>.Ins.activityProxy.ReqAncientBlessingRecord();
    }

    public override void Close()
    {
        base.Close();
        showLotteryRewardTips();
        stopTimer();
    }
}
