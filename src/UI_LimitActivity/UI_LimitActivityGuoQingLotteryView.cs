/*
 * Exposes the LimitActivityGuoQingLotteryView component's children through typed public fields:
 * twenty children and three transitions, but no controllers. The children include seven lists and
 * two custom component types. The static CreateInstance builds the component from the
 * UI_LimitActivity package, and ConstructFromXML fills every field by position once the children
 * exist. The fields are therefore null before that and follow the layout's child order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityGuoQingLotteryView : GComponent
    {
        public GTextField m_txt_time;
        public UI_SelectedButton m_toggleAni;
        public GButton m_horseButton;
        public UI_scheduleButton2 m_bar;
        public GList m_boxList;
        public GList m_elevator1;
        public GList m_elevator2;
        public GList m_lotteryAwardList1;
        public GList m_lotteryAwardList3;
        public GList m_lotteryAwardList2;
        public GList m_lotteryAwardList4;
        public GButton m_buyOneButton;
        public GButton m_buyTenButton;
        public GLoader m_itemIcon2;
        public GTextField m_itemNum2;
        public GLoader m_itemIcon1;
        public GTextField m_itemNum1;
        public GLoader m_itemIcon3;
        public GTextField m_itemNum3;
        public GRichTextField m_getKeyTxt;
        public Transition m_ani1;
        public Transition m_ani2;
        public Transition m_ani3;
        public const string URL = "ui://icm5cc7sdgigrbf4";

        public static UI_LimitActivityGuoQingLotteryView CreateInstance()
        {
            return (UI_LimitActivityGuoQingLotteryView) UIPackage.CreateObject("UI_LimitActivity",
                "LimitActivityGuoQingLotteryView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The first bound child is index 12, so children 0 to 11 stay unbound.
            m_txt_time = (GTextField) GetChildAt(12);
            m_toggleAni = (UI_SelectedButton) GetChildAt(15);
            m_horseButton = (GButton) GetChildAt(17);
            m_bar = (UI_scheduleButton2) GetChildAt(18);
            m_boxList = (GList) GetChildAt(19);
            m_elevator1 = (GList) GetChildAt(20);
            m_elevator2 = (GList) GetChildAt(21);
            // Field numbers do not follow child order here: m_lotteryAwardList3 is child 23 and
            // m_lotteryAwardList2 is child 24. As a result, list 2 is the third of the four in
            // child order.
            m_lotteryAwardList1 = (GList) GetChildAt(22);
            m_lotteryAwardList3 = (GList) GetChildAt(23);
            m_lotteryAwardList2 = (GList) GetChildAt(24);
            m_lotteryAwardList4 = (GList) GetChildAt(25);
            m_buyOneButton = (GButton) GetChildAt(27);
            m_buyTenButton = (GButton) GetChildAt(28);
            // Likewise, m_itemIcon2 and m_itemNum2 sit at children 30 and 31, before the icon and
            // number pairs 1 and 3.
            m_itemIcon2 = (GLoader) GetChildAt(30);
            m_itemNum2 = (GTextField) GetChildAt(31);
            m_itemIcon1 = (GLoader) GetChildAt(34);
            m_itemNum1 = (GTextField) GetChildAt(35);
            m_itemIcon3 = (GLoader) GetChildAt(38);
            m_itemNum3 = (GTextField) GetChildAt(39);
            m_getKeyTxt = (GRichTextField) GetChildAt(40);
            // The three transitions are read by their own index sequence, starting at 0.
            m_ani1 = GetTransitionAt(0);
            m_ani2 = GetTransitionAt(1);
            m_ani3 = GetTransitionAt(2);
        }
    }
}
