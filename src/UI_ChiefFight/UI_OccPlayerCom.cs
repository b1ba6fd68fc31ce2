/*
 * Binds the OccPlayerCom component of UI_ChiefFight. No fields are cached, and the CreateInstance
 * cast needs this type registered under URL.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the OccPlayerCom component of UI_ChiefFight.
    /// </summary>
    public class UI_OccPlayerCom : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4jf5161w";

        public static UI_OccPlayerCom CreateInstance()
        {
            return (UI_OccPlayerCom)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "OccPlayerCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
