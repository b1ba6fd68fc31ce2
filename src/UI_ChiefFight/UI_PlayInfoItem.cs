/*
 * Binds the PlayInfoItem component with no cached fields. ConstructFromXML only runs base
 * construction, and any child must be looked up on the component.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the PlayInfoItem component of UI_ChiefFight.
    /// </summary>
    public class UI_PlayInfoItem : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4jss0d6";

        public static UI_PlayInfoItem CreateInstance()
        {
            return (UI_PlayInfoItem)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "PlayInfoItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
