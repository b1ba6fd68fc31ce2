/*
 * Binds the MapCom component without any cached fields, so ConstructFromXML does only base
 * construction and children are found through GComponent lookups.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the MapCom component of UI_ChiefFight.
    /// </summary>
    public class UI_MapCom : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4jb4mwo";

        public static UI_MapCom CreateInstance()
        {
            return (UI_MapCom)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "MapCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
