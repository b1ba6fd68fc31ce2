/*
 * Typed binding for the TribeTipsView component. It binds no fields, so ConstructFromXML only runs
 * the base construction.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the TribeTipsView component of UI_ChiefFight.
    /// </summary>
    public class UI_TribeTipsView : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4j9xqs3s";

        public static UI_TribeTipsView CreateInstance()
        {
            // This cast succeeds only when this class is registered for URL with UIObjectFactory
            // before the object is created.
            return (UI_TribeTipsView)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "TribeTipsView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
