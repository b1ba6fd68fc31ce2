/*
 * Exposes the named parts of the lottery package's LuckLotteryPigView component as typed fields,
 * filled by position when FairyGUI constructs the component from XML. Its fields and child indices
 * match UI_LuckLotteryView one for one, so code written against one layout reads the same fields
 * on the other. Only the URL and the resource name differ.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LuckLottery
{
    public class UI_LuckLotteryPigView : GComponent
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

        public const string URL = "ui://sw2uy3g3bxijrj";

        public static UI_LuckLotteryPigView CreateInstance()
        {
            return (UI_LuckLotteryPigView)UIPackage.CreateObject("UI_LuckLottery", "LuckLotteryPigView");
        }

        public override void ConstructFromXML(XML xml)
        {
            // The base call must run first: it creates the children and controllers that the
            // lookups below index into.
            base.ConstructFromXML(xml);
            // Controllers have their own index list, so controller 0 and child 0 are unrelated.
            m_timeCtr = GetControllerAt(0);
            m_versionCtr = GetControllerAt(1);
            // Indices are display-list positions in the editor layout, and skipped positions such
            // as 0, 1, 4 and 6 are children this class does not expose. Reordering children in the
            // editor shifts these positions, so a cast either throws InvalidCastException or binds
            // the wrong object.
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
