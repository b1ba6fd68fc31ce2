/*
 * Binding for the TribeTipsWindow component, whose single bound child is a UI_TeribeTipsView taken
 * from child index 0.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the TribeTipsWindow component of UI_ChiefFight.
    /// </summary>
    public class UI_TribeTipsWindow : FairyGUI.GComponent
    {
        public UI_TeribeTipsView m_teribeTipsView;
        public const string URL = "ui://fw4t9i4jpzws3q";

        public static UI_TribeTipsWindow CreateInstance()
        {
            return (UI_TribeTipsWindow)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "TribeTipsWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // This cast needs UI_TeribeTipsView registered as the extension for that child's item;
            // otherwise the child is built as a plain component and the cast throws.
            m_teribeTipsView = (UI_TeribeTipsView)GetChildAt(0);
        }
    }
}
