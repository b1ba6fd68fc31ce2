/*
 * Creates the UI_Family priceButton2 component as this type; it binds no children or controllers,
 * so it adds only CreateInstance and the URL constant to GComponent.
 */
namespace UI_Family
{
    /// <summary>
    /// Binding of the priceButton2 component of UI_Family.
    /// </summary>
    public class UI_priceButton2 : FairyGUI.GComponent
    {
        public const string URL = "ui://afk6ipzjnt51v";

        public static UI_priceButton2 CreateInstance()
        {
            return (UI_priceButton2)FairyGUI.UIPackage.CreateObject("UI_Family", "priceButton2");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
