/*
 * Gives typed access to the LuckLotteryView component of the lottery package: two controllers,
 * text fields, three prize lists, a win list, the buy button and related tips.
 * UI_LuckLotteryWindow holds one instance as its child 1, so this subclass must be registered
 * through the binder before that window is created.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LuckLottery
{
    public class UI_LuckLotteryView : GComponent
    {
        public Controller m_timeCtr;

        public Controller m_versionCtr;

        public GTextField m_timeText;

        public GTextField m_currentVersionText;

        public GRichTextField m_tips1;

        public GLoader m_leftArrow;

        public GLoader m_rightArrow;

        public GTextField m_prizeTips1;

        public GTextField m_prizeTips2;

        public GTextField m_prizeTips3;

        public GList m_prizeList1;

        public GList m_prizeList2;

        public GList m_prizeList3;

        public GTextField m_lastVersionText;

        public GList m_winList;

        public GRichTextField m_tips2;

        public GGroup m_resource;

        public GButton m_buyBtn;

        public GLabel m_buyTipsContent;

        public GButton m_tipsBtn;

        public GList m_buyTipsContentList;

        public const string URL = "ui://sw2uy3g3bxijri";

        public static UI_LuckLotteryView CreateInstance()
        {
            return (UI_LuckLotteryView)UIPackage.CreateObject("UI_LuckLottery", "LuckLotteryView");
        }

        public override void ConstructFromXML(XML xml)
        {
            // FairyGUI's own construction runs first, so the child list and controllers exist
            // before they are read by index.
            base.ConstructFromXML(xml);
            // GetControllerAt counts controllers on a separate list from the child indices used
            // below.
            m_timeCtr = GetControllerAt(0);
            m_versionCtr = GetControllerAt(1);
            // Child positions 0, 1, 4, 6, 9 to 14, 22, 24 and 25 are not bound. Each cast assumes
            // the editor's order, and a child of a different type at a position throws
            // InvalidCastException.
            m_timeText = (GTextField)GetChildAt(2);
            m_currentVersionText = (GTextField)GetChildAt(3);
            m_tips1 = (GRichTextField)GetChildAt(5);
            m_leftArrow = (GLoader)GetChildAt(7);
            m_rightArrow = (GLoader)GetChildAt(8);
            m_prizeTips1 = (GTextField)GetChildAt(15);
            m_prizeTips2 = (GTextField)GetChildAt(16);
            m_prizeTips3 = (GTextField)GetChildAt(17);
            m_prizeList1 = (GList)GetChildAt(18);
            m_prizeList2 = (GList)GetChildAt(19);
            m_prizeList3 = (GList)GetChildAt(20);
            m_lastVersionText = (GTextField)GetChildAt(21);
            m_winList = (GList)GetChildAt(23);
            m_tips2 = (GRichTextField)GetChildAt(26);
            m_resource = (GGroup)GetChildAt(27);
            m_buyBtn = (GButton)GetChildAt(28);
            m_buyTipsContent = (GLabel)GetChildAt(29);
            m_tipsBtn = (GButton)GetChildAt(30);
            m_buyTipsContentList = (GList)GetChildAt(31);
        }
    }
}
