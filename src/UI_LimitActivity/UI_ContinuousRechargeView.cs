/*
 * Binds the continuous-recharge screen. CreateInstance asks UIPackage for the
 * ContinuousRechargeView component. While FairyGUI builds it, ConstructFromXML caches two
 * controllers, the time and day texts, a progress bar, a daily reward list, three
 * UI_RechargeDaysReward children and three action buttons. The class keeps no state beyond these
 * cached references, which other code reads and drives after creation.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_ContinuousRechargeView : GComponent
    {
        public Controller m_rewardType;
        public Controller m_ctrl_price_type;
        public GTextField m_txt_time;
        public GTextField m_txt_timeTips;
        public GProgressBar m_bar;
        public GTextField m_finalRewardText;
        public GTextField m_txtDay;
        public GList m_daliyRewards;
        public UI_RechargeDaysReward m_reward_0;
        public UI_RechargeDaysReward m_reward_1;
        public UI_RechargeDaysReward m_reward_2;
        public GButton m_recharge;
        public GButton m_receive;
        public GButton m_continue;
        public GTextField m_txtRecharge;
        public GTextField m_txt_num;
        public const string URL = "ui://icm5cc7sdiyvrbaw";

        public static UI_ContinuousRechargeView CreateInstance()
        {
            return (UI_ContinuousRechargeView)UIPackage.CreateObject("UI_LimitActivity", "ContinuousRechargeView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers are indexed apart from children, so controller 0 and child 0 are
            // unrelated.
            m_rewardType = GetControllerAt(0);
            m_ctrl_price_type = GetControllerAt(1);
            m_txt_time = (GTextField)GetChildAt(2);
            m_txt_timeTips = (GTextField)GetChildAt(3);
            m_bar = (GProgressBar)GetChildAt(8);
            m_finalRewardText = (GTextField)GetChildAt(9);
            m_txtDay = (GTextField)GetChildAt(11);
            m_daliyRewards = (GList)GetChildAt(14);
            // These casts need the nested components to be created as UI_RechargeDaysReward, which
            // holds only if that class is registered as the extension for its package item;
            // otherwise the cast throws.
            m_reward_0 = (UI_RechargeDaysReward)GetChildAt(17);
            m_reward_1 = (UI_RechargeDaysReward)GetChildAt(18);
            m_reward_2 = (UI_RechargeDaysReward)GetChildAt(19);
            m_recharge = (GButton)GetChildAt(20);
            m_receive = (GButton)GetChildAt(21);
            m_continue = (GButton)GetChildAt(22);
            m_txtRecharge = (GTextField)GetChildAt(24);
            m_txt_num = (GTextField)GetChildAt(25);
        }
    }
}
