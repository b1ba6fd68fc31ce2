/*
 * Exposes nineteen children of the LimitActivityLotteryCarnivalView component through public
 * fields. They include lists, lottery buttons with their icons and counts, a
 * UI_lotteryBottleButton1, a model container and a UI_CntGetRewardItem. No controllers or
 * transitions are bound. CreateInstance builds the component from the UI_LimitActivity package,
 * and ConstructFromXML assigns each field from its child index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityLotteryCarnivalView : GComponent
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
        public UI_lotteryBottleButton1 m_lotteryBottleButton;
        public GTextField m_txt_tips;
        public GComponent m_cnt_model;
        public GTextField m_txt_aura_name;
        public GLoader m_load_item;
        public GTextField m_num;
        public UI_CntGetRewardItem m_cnt_get_reward;
        public GTextField m_txt_tips1;
        public const string URL = "ui://icm5cc7sunvprbh3";

        public static UI_LimitActivityLotteryCarnivalView CreateInstance()
        {
            return (UI_LimitActivityLotteryCarnivalView) UIPackage.CreateObject("UI_LimitActivity",
                "LimitActivityLotteryCarnivalView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Up to child 17 the indices match LimitActivityLotteryView. From 18 on the two
            // layouts differ, starting with the bottle button at 18 rather than 19.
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
            m_lotteryBottleButton = (UI_lotteryBottleButton1) GetChildAt(18);
            m_txt_tips = (GTextField) GetChildAt(21);
            // m_cnt_model is cast only to GComponent, so any component child at index 22 is
            // accepted, whatever its own class.
            m_cnt_model = (GComponent) GetChildAt(22);
            m_txt_aura_name = (GTextField) GetChildAt(24);
            // Children 29, 31 and 33, which lie between the last four bound children, are not
            // bound.
            m_load_item = (GLoader) GetChildAt(28);
            m_num = (GTextField) GetChildAt(30);
            m_cnt_get_reward = (UI_CntGetRewardItem) GetChildAt(32);
            m_txt_tips1 = (GTextField) GetChildAt(34);
        }
    }
}
