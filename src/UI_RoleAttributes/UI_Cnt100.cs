/*
 * Gives the Cnt100 component of UI_RoleAttributes its own type and creation method; it exposes no
 * children, so the override only runs FairyGUI's base construction.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the Cnt100 component of UI_RoleAttributes.
    /// </summary>
    public class UI_Cnt100 : FairyGUI.GComponent
    {
        public const string URL = "ui://qqe8rdvlheo43y";

        public static UI_Cnt100 CreateInstance()
        {
            return (UI_Cnt100)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "Cnt100");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
