/*
 * Exposes sixteen children of the LimitActivityLotteryView component as public fields. They cover
 * a time text, an item list, two lottery buttons with icon and count fields, a box list, an m_bar
 * of type UI_scheduleButton, a bottle button, two tip texts, a UI_CntGetRewardItem and an award
 * icon loader.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityLotteryView : GComponent
    {
        public GTextField m_txt_time;
        public GList m_itemList;
        public GButton m_lotteryBtn;
        public UI_scheduleButton m_bar;
        public GButton m_toggleAni;
        public GButton m_lotteryTenBtn;
        public GList m_boxList;
        public GLoader m_itemIcon1;
        public GTextField m_oneNumber;
        public GLoader m_itemIcon2;
        public GTextField m_TenNumber;
        public UI_lotteryBottleButton m_lotteryBottleButton;
        public GRichTextField m_tipsText;
        public UI_CntGetRewardItem m_cnt_get_reward;
        public GTextField m_txt_tips;
        public GLoader m_awardItemIcon;
        public const string URL = "ui://icm5cc7szdgqb5y";

        public static UI_LimitActivityLotteryView CreateInstance()
        {
            // UIPackage.CreateObject receives the package and component names, and its result is
            // cast straight to this class. A null result stays null, and an object of another type
            // throws InvalidCastException.
            return (UI_LimitActivityLotteryView) UIPackage.CreateObject("UI_LimitActivity", "LimitActivityLotteryView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_time = (GTextField) GetChildAt(3);
            m_itemList = (GList) GetChildAt(5);
            m_lotteryBtn = (GButton) GetChildAt(6);
            m_bar = (UI_scheduleButton) GetChildAt(7);
            m_toggleAni = (GButton) GetChildAt(8);
            m_lotteryTenBtn = (GButton) GetChildAt(10);
            m_boxList = (GList) GetChildAt(11);
            m_itemIcon1 = (GLoader) GetChildAt(13);
            m_oneNumber = (GTextField) GetChildAt(14);
            m_itemIcon2 = (GLoader) GetChildAt(16);
            m_TenNumber = (GTextField) GetChildAt(17);
            m_lotteryBottleButton = (UI_lotteryBottleButton) GetChildAt(19);
            m_tipsText = (GRichTextField) GetChildAt(20);
            m_cnt_get_reward = (UI_CntGetRewardItem) GetChildAt(21);
            m_txt_tips = (GTextField) GetChildAt(23);
            // m_awardItemIcon at child 25 is the one field that LimitActivityLotteryTwoView does
            // not have. Child 24, between it and m_txt_tips, is unbound.
            m_awardItemIcon = (GLoader) GetChildAt(25);
        }
    }
}
