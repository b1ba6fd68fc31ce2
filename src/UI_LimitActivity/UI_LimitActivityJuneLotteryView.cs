/*
 * Exposes twelve children of the LimitActivityJuneLotteryView component as public fields: a time
 * text, two lottery buttons each with an icon loader and a number text, a box list, a toggle
 * button, the m_bar and m_reward components and a UI_CntGetRewardItem. No controllers or
 * transitions are bound. ConstructFromXML assigns every field by child index once the children
 * exist.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityJuneLotteryView : GComponent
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
        public UI_LotteryRewards m_reward;
        public GButton m_toggleAni;
        public UI_CntGetRewardItem m_cnt_get_reward;
        public const string URL = "ui://icm5cc7s9t18rbb8";

        public static UI_LimitActivityJuneLotteryView CreateInstance()
        {
            return (UI_LimitActivityJuneLotteryView) UIPackage.CreateObject("UI_LimitActivity",
                "LimitActivityJuneLotteryView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_time = (GTextField) GetChildAt(2);
            m_lotteryBtn = (GButton) GetChildAt(3);
            m_boxList = (GList) GetChildAt(5);
            m_bar = (UI_scheduleButton1) GetChildAt(6);
            m_lotteryTenBtn = (GButton) GetChildAt(7);
            m_itemIcon1 = (GLoader) GetChildAt(9);
            m_oneNumber = (GTextField) GetChildAt(10);
            m_itemIcon2 = (GLoader) GetChildAt(12);
            m_TenNumber = (GTextField) GetChildAt(13);
            // Child 16 must be a UI_LotteryRewards for this cast to pass. The two WorldBoss views
            // put a UI_LotteryRewards1 at the same index.
            m_reward = (UI_LotteryRewards) GetChildAt(16);
            m_toggleAni = (GButton) GetChildAt(17);
            m_cnt_get_reward = (UI_CntGetRewardItem) GetChildAt(19);
        }
    }
}
