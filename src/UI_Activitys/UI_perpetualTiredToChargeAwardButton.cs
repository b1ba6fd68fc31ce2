/*
 * Binds a button with a state controller, two text fields, a get button and an award list. Each
 * part is fetched by position when the package builds the object through CreateInstance.
 */
namespace UI_Activitys
{
    using FairyGUI;

    /// <summary>
    /// Generated from FairyGUI
    /// </summary>	
    public class UI_perpetualTiredToChargeAwardButton : GButton
    {
        public Controller m_getStateCon;
        public GTextField m_addUpText;
        public GTextField m_scheduleText;
        public GButton m_getButton;
        public GList m_awardList;
        public const string URL = "ui://br60o1wyoi3gb6x";

        public static UI_perpetualTiredToChargeAwardButton CreateInstance()
        {
            return (UI_perpetualTiredToChargeAwardButton)UIPackage.CreateObject("UI_Activitys", "perpetualTiredToChargeAwardButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            this.m_getStateCon = this.GetControllerAt(0);
            this.m_addUpText = (GTextField)this.GetChildAt(1);
            this.m_scheduleText = (GTextField)this.GetChildAt(2);
            this.m_getButton = (GButton)this.GetChildAt(3);
            // Child 4 is skipped. If a non-list child is placed at index 5, this cast throws
            // during construction.
            this.m_awardList = (GList)this.GetChildAt(5);
        }
    }
}
