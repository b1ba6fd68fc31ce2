/*
 * Binds the ResShowItem component without cached children, so the override adds nothing to base
 * construction and lookups go through GComponent methods.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the ResShowItem component of UI_ChiefFight.
    /// </summary>
    public class UI_ResShowItem : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4joj8u3u";

        public static UI_ResShowItem CreateInstance()
        {
            return (UI_ResShowItem)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "ResShowItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
