/*
 * Binds OutActivityButton as a GButton subclass with no cached children, so base construction
 * alone sets up its button behaviour. CreateInstance needs the type registered for URL.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the OutActivityButton component of UI_ChiefFight.
    /// </summary>
    public class UI_OutActivityButton : FairyGUI.GButton
    {
        public const string URL = "ui://fw4t9i4jw81125";

        public static UI_OutActivityButton CreateInstance()
        {
            return (UI_OutActivityButton)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "OutActivityButton");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
