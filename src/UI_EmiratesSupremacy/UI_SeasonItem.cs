/*
 * Binding for a SeasonItem row: a state controller and season and time text fields, bound after
 * base construction.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the SeasonItem component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_SeasonItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_seasonText;
        public FairyGUI.Controller m_stateCtr;
        public FairyGUI.GTextField m_timeText;
        public const string URL = "ui://5wa6r3o7n1lsf";

        public static UI_SeasonItem CreateInstance()
        {
            return (UI_SeasonItem)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "SeasonItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The controller comes from the controller list and the texts from the child list;
            // each list is indexed from 0 on its own.
            m_stateCtr = GetControllerAt(0);
            m_seasonText = (FairyGUI.GTextField)GetChildAt(0);
            m_timeText = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
