/*
 * Binding for CampCom: two controllers and a UI_SelectCampBtn child, bound by index after base
 * construction.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the CampCom component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_CampCom : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_campCtr;
        public UI_SelectCampBtn m_randomCamp;
        public FairyGUI.Controller m_stateCtr;
        public const string URL = "ui://5wa6r3o7noam5";

        public static UI_CampCom CreateInstance()
        {
            return (UI_CampCom)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "CampCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_campCtr = GetControllerAt(0);
            m_stateCtr = GetControllerAt(1);
            // This cast relies on the binder having registered UI_SelectCampBtn, so that the child
            // is created as that class; otherwise it throws.
            m_randomCamp = (UI_SelectCampBtn)GetChildAt(0);
        }
    }
}
