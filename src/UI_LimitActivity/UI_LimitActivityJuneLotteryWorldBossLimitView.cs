/*
 * Binds the same twelve field names as LimitActivityJuneLotteryView, this time for the
 * LimitActivityJuneLotteryWorldBossLimitView component. Here m_reward is a UI_LotteryRewards1, and
 * the first nine children sit one index later, starting at child 3 instead of 2. CreateInstance
 * builds the component from the UI_LimitActivity package under its own name, and ConstructFromXML
 * fills the fields by child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityJuneLotteryWorldBossLimitView : GComponent
    {
        public GTextField m_txt_time;
        public GButton m_lotteryBtn;
        public GList m_boxList;
        public UI_scheduleButton1 m_bar;
        public GButton m_lotteryTenBtn;
        public GLoader m_itemIcon1;
        public GTextField m_oneNumber;
        public GLoader m_itemIcon2;
        public GTextField m_TenNumber;
        public UI_LotteryRewards1 m_reward;
        public GButton m_toggleAni;
        public UI_CntGetRewardItem m_cnt_get_reward;
        public const string URL = "ui://icm5cc7siq4zrbh2";

        public static UI_LimitActivityJuneLotteryWorldBossLimitView CreateInstance()
        {
            return (UI_LimitActivityJuneLotteryWorldBossLimitView) UIPackage.CreateObject("UI_LimitActivity",
                "LimitActivityJuneLotteryWorldBossLimitView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_time = (GTextField) GetChildAt(3);
            m_lotteryBtn = (GButton) GetChildAt(4);
            m_boxList = (GList) GetChildAt(6);
            m_bar = (UI_scheduleButton1) GetChildAt(7);
            m_lotteryTenBtn = (GButton) GetChildAt(8);
            m_itemIcon1 = (GLoader) GetChildAt(10);
            m_oneNumber = (GTextField) GetChildAt(11);
            m_itemIcon2 = (GLoader) GetChildAt(13);
            m_TenNumber = (GTextField) GetChildAt(14);
            // From here on, indices 16, 17 and 19 match LimitActivityJuneLotteryView. That means
            // this layout has one child between 14 and 16, while that view has two between 13 and
            // 16.
            m_reward = (UI_LotteryRewards1) GetChildAt(16);
            m_toggleAni = (GButton) GetChildAt(17);
            m_cnt_get_reward = (UI_CntGetRewardItem) GetChildAt(19);
        }
    }
}
