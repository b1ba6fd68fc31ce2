/*
 * Typed binding for the mainBuffItem component. It has no bound fields beyond what GComponent
 * builds itself.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the mainBuffItem component of UI_ChiefFight.
    /// </summary>
    public class UI_mainBuffItem : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4js30l66";

        public static UI_mainBuffItem CreateInstance()
        {
            // The cast holds only if URL was mapped to this class with UIObjectFactory before this
            // call.
            return (UI_mainBuffItem)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "mainBuffItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
