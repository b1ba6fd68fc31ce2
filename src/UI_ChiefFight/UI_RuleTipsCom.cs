/*
 * Binds the RuleTipsCom component with no cached children. ConstructFromXML runs base construction
 * alone, and children are reached through GComponent lookups.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the RuleTipsCom component of UI_ChiefFight.
    /// </summary>
    public class UI_RuleTipsCom : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4jkw7yu";

        public static UI_RuleTipsCom CreateInstance()
        {
            return (UI_RuleTipsCom)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "RuleTipsCom");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
