/*
 * Binds a UI_Equip item that is itself a GButton, so it keeps button behaviour, and adds two
 * controllers, a progress bar, a name field and a loader, all read by index.
 */
namespace UI_Equip
{
    /// <summary>
    /// Binding of the artifactRefineAttriItem component of UI_Equip.
    /// </summary>
    public class UI_artifactRefineAttriItem : FairyGUI.GButton
    {
        public FairyGUI.GProgressBar m_attriBar;
        public FairyGUI.GTextField m_attriName;
        public FairyGUI.Controller m_attriStateCon;
        public FairyGUI.GLoader m_lockIcon;
        public FairyGUI.Controller m_typeCon;
        public const string URL = "ui://q3eqp8vxnyn3e";

        public static UI_artifactRefineAttriItem CreateInstance()
        {
            return (UI_artifactRefineAttriItem)FairyGUI.UIPackage.CreateObject("UI_Equip", "artifactRefineAttriItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller order (0 then 1) follows the package item; swapping them would silently
            // bind the wrong controller, since both share one type and no cast checks them.
            m_attriStateCon = GetControllerAt(0);
            m_typeCon = GetControllerAt(1);
            m_attriBar = (FairyGUI.GProgressBar)GetChildAt(0);
            m_attriName = (FairyGUI.GTextField)GetChildAt(1);
            m_lockIcon = (FairyGUI.GLoader)GetChildAt(2);
        }
    }
}
