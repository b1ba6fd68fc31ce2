/*
 * Binding for the EmiratesSupremacyMainView component: a camp controller, text fields for entry
 * time, camp count, fight and points, join, rank and tips buttons, and reward and tips lists.
 * ConstructFromXML fills these fields from child indices 0 to 9 once the base call has built the
 * children. The view is child 1 of UI_EmiratesSupremacyWindow, so this class must be registered
 * before that window is built.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the EmiratesSupremacyMainView component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_EmiratesSupremacyMainView : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_campCtr;
        public FairyGUI.GTextField m_enterTimeGroup;
        public FairyGUI.GTextField m_intoTimeText;
        public FairyGUI.GButton m_joinBtn;
        public FairyGUI.GTextField m_myCampNum;
        public FairyGUI.GTextField m_myFightText;
        public FairyGUI.GTextField m_myPointText;
        public FairyGUI.GButton m_rankBtn;
        public FairyGUI.GList m_rewardList;
        public FairyGUI.GButton m_tipsBtn;
        public FairyGUI.GList m_tipsList;
        public const string URL = "ui://5wa6r3o7ne80s";

        public static UI_EmiratesSupremacyMainView CreateInstance()
        {
            return (UI_EmiratesSupremacyMainView)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "EmiratesSupremacyMainView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_campCtr = GetControllerAt(0);
            // Children are taken strictly by position, so index 0 must hold a text field and index
            // 9 the tips list. Inserting a child anywhere shifts all later ones.
            m_enterTimeGroup = (FairyGUI.GTextField)GetChildAt(0);
            m_intoTimeText = (FairyGUI.GTextField)GetChildAt(1);
            m_joinBtn = (FairyGUI.GButton)GetChildAt(2);
            m_myCampNum = (FairyGUI.GTextField)GetChildAt(3);
            m_myFightText = (FairyGUI.GTextField)GetChildAt(4);
            m_myPointText = (FairyGUI.GTextField)GetChildAt(5);
            m_rankBtn = (FairyGUI.GButton)GetChildAt(6);
            m_rewardList = (FairyGUI.GList)GetChildAt(7);
            m_tipsBtn = (FairyGUI.GButton)GetChildAt(8);
            m_tipsList = (FairyGUI.GList)GetChildAt(9);
        }
    }
}
