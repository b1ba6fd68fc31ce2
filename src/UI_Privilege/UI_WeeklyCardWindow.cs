/*
 * Typed wrapper for the weekly card window. After the base class builds it from XML,
 * ConstructFromXML caches the m_isOver controller, the card list, the m_curOffTime text, and the
 * tips and close buttons.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_WeeklyCardWindow : GComponent
    {
        public Controller m_isOver;
        public GList m_monthlyCardList;
        public GTextField m_curOffTime;
        public GButton m_tipsButton;
        public GButton m_closeButton;
        public const string URL = "ui://kownytwhpd0vr3a";
        
        public static UI_WeeklyCardWindow CreateInstance()
        {
            return ((UI_WeeklyCardWindow)(UIPackage.CreateObject("UI_Privilege", "WeeklyCardWindow")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_isOver = this.GetControllerAt(0);
            // Children 0 and 2 are not exposed. The cast to GList requires child 1 to be a list.
            this.m_monthlyCardList = ((GList)(this.GetChildAt(1)));
            this.m_curOffTime = ((GTextField)(this.GetChildAt(3)));
            this.m_tipsButton = ((GButton)(this.GetChildAt(4)));
            this.m_closeButton = ((GButton)(this.GetChildAt(5)));
        }
    }
}
