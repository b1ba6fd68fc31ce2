/*
 * Binds the ChiefOccupationWindow component of UI_ChiefFight. It declares no fields, so the
 * override adds nothing to base construction, and the cast in CreateInstance needs this type
 * registered for URL.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the ChiefOccupationWindow component of UI_ChiefFight.
    /// </summary>
    public class UI_ChiefOccupationWindow : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4jyd2q1i";

        public static UI_ChiefOccupationWindow CreateInstance()
        {
            return (UI_ChiefOccupationWindow)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "ChiefOccupationWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
