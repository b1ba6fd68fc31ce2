/*
 * Exposes fifteen children of the LimitActivityLotteryTwoView component as public fields. Their
 * names, types and child indices are the same as in LimitActivityLotteryView, except that this
 * view has no m_awardItemIcon. CreateInstance builds it from the UI_LimitActivity package, and
 * ConstructFromXML fills the fields by child position after the children exist, so every field is
 * null before then.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityLotteryTwoView : GComponent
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
        public const string URL = "ui://icm5cc7siw5vrbjw";

        public static UI_LimitActivityLotteryTwoView CreateInstance()
        {
            return (UI_LimitActivityLotteryTwoView) UIPackage.CreateObject("UI_LimitActivity",
                "LimitActivityLotteryTwoView");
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
            // Index 18 is skipped, so the bottle button is child 19 and the three fields after it
            // are children 20, 21 and 23.
            m_lotteryBottleButton = (UI_lotteryBottleButton) GetChildAt(19);
            // m_tipsText is a GRichTextField while m_txt_tips is a plain GTextField. Each cast has
            // to match the actual type of the child at its index.
            m_tipsText = (GRichTextField) GetChildAt(20);
            m_cnt_get_reward = (UI_CntGetRewardItem) GetChildAt(21);
            m_txt_tips = (GTextField) GetChildAt(23);
        }
    }
}
