/*
 * Binds the ChiefNoviceWindow component of UI_ChiefFight without caching any children, so
 * ConstructFromXML only runs base construction and children must be found through GComponent
 * lookups.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the ChiefNoviceWindow component of UI_ChiefFight.
    /// </summary>
    public class UI_ChiefNoviceWindow : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4jgvlx3x";

        public static UI_ChiefNoviceWindow CreateInstance()
        {
            return (UI_ChiefNoviceWindow)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "ChiefNoviceWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
