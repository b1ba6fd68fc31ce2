/*
 * Gives the Cnt13 component of UI_RoleAttributes a type and exposes its first controller as
 * m_ctrl_switch, read only after the base construction has built the controllers.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the Cnt13 component of UI_RoleAttributes.
    /// </summary>
    public class UI_Cnt13 : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_ctrl_switch;
        public const string URL = "ui://qqe8rdvlfhoyd";

        public static UI_Cnt13 CreateInstance()
        {
            return (UI_Cnt13)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "Cnt13");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_switch = GetControllerAt(0);
        }
    }
}
