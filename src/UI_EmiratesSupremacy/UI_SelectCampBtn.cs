/*
 * Binding for the SelectCampBtn button, adding the m_selcetCtr controller and a click frame child
 * to GButton.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the SelectCampBtn component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_SelectCampBtn : FairyGUI.GButton
    {
        public FairyGUI.GComponent m_clickFrame;
        public FairyGUI.Controller m_selcetCtr;
        public const string URL = "ui://5wa6r3o7nl7i1";

        public static UI_SelectCampBtn CreateInstance()
        {
            return (UI_SelectCampBtn)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "SelectCampBtn");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // This button is child 0 of UI_CampCom, so this class must be registered before
            // UI_CampCom is built for that cast to hold.
            m_selcetCtr = GetControllerAt(0);
            m_clickFrame = (FairyGUI.GComponent)GetChildAt(0);
        }
    }
}
