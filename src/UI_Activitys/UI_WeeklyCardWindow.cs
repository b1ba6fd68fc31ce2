/*
 * Binds a window made of one controller, a card list, a time text field and a tips button. Each
 * part is looked up by its position after the base class builds the component.
 */
namespace UI_Activitys
{
    using FairyGUI;

    /// <summary>
    /// Generated from FairyGUI
    /// </summary>	
    public class UI_WeeklyCardWindow : GComponent
    {
        public Controller m_isOver;
        public GList m_monthlyCardList;
        public GTextField m_curOffTime;
        public GButton m_tipsButton;
        public const string URL = "ui://br60o1wypd0vr3a";

        public static UI_WeeklyCardWindow CreateInstance()
        {
            return (UI_WeeklyCardWindow)UIPackage.CreateObject("UI_Activitys", "WeeklyCardWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_isOver = this.GetControllerAt(0);
            // Child index 0 is separate from controller index 0 above. Child 1 is not bound.
            this.m_monthlyCardList = (GList)this.GetChildAt(0);
            this.m_curOffTime = (GTextField)this.GetChildAt(2);
            this.m_tipsButton = (GButton)this.GetChildAt(3);
        }
    }
}
