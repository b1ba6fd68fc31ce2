/*
 * Gives the CntAttrisBg component of UI_RoleAttributes its own type and creation method; it binds
 * no children, so construction is left entirely to the base class.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the CntAttrisBg component of UI_RoleAttributes.
    /// </summary>
    public class UI_CntAttrisBg : FairyGUI.GComponent
    {
        public const string URL = "ui://qqe8rdvlm68gb9y";

        public static UI_CntAttrisBg CreateInstance()
        {
            return (UI_CntAttrisBg)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "CntAttrisBg");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
