/*
 * Binding for OccupationView: an occupation controller, a UI_handComItem child, king and other
 * occupation panels, an occupation list and a tips button.
 */
namespace UI_EmiratesSupremacy
{
    /// <summary>
    /// Binding of the OccupationView component of UI_EmiratesSupremacy.
    /// </summary>
    public class UI_OccupationView : FairyGUI.GComponent
    {
        public UI_handComItem m_handComItem;
        public UI_KingOccCom m_kingOccCom;
        public FairyGUI.Controller m_occCtr;
        public FairyGUI.GList m_occList;
        public UI_OtherOccCom m_otherOccCom;
        public FairyGUI.GButton m_tipsBtn;
        public const string URL = "ui://5wa6r3o7nwafy";

        public static UI_OccupationView CreateInstance()
        {
            return (UI_OccupationView)FairyGUI.UIPackage.CreateObject("UI_EmiratesSupremacy", "OccupationView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Three children are cast to binding classes (UI_handComItem, UI_KingOccCom,
            // UI_OtherOccCom). This view is itself child 2 of UI_EmiratesSupremacyWindow, so all
            // four classes must be registered before the window is built.
            m_occCtr = GetControllerAt(0);
            m_handComItem = (UI_handComItem)GetChildAt(0);
            m_kingOccCom = (UI_KingOccCom)GetChildAt(1);
            m_occList = (FairyGUI.GList)GetChildAt(2);
            m_otherOccCom = (UI_OtherOccCom)GetChildAt(3);
            m_tipsBtn = (FairyGUI.GButton)GetChildAt(4);
        }
    }
}
