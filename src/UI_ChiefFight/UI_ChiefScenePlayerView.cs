/*
 * Binds the ChiefScenePlayerView component of UI_ChiefFight. No children are cached, so
 * ConstructFromXML does only the base construction, and callers look children up on the component
 * itself.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the ChiefScenePlayerView component of UI_ChiefFight.
    /// </summary>
    public class UI_ChiefScenePlayerView : FairyGUI.GComponent
    {
        public const string URL = "ui://fw4t9i4jyd2q1f";

        public static UI_ChiefScenePlayerView CreateInstance()
        {
            return (UI_ChiefScenePlayerView)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "ChiefScenePlayerView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);
        }
    }
}
