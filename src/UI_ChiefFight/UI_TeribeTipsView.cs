/*
 * Binds the TeribeTipsView component, caching its first child as a plain GComponent in
 * m_teribeTipsItem. That child's own contents are not bound here and must be looked up from it.
 */
namespace UI_ChiefFight
{
    /// <summary>
    /// Binding of the TeribeTipsView component of UI_ChiefFight.
    /// </summary>
    public class UI_TeribeTipsView : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_teribeTipsItem;
        public const string URL = "ui://fw4t9i4jn7330";

        public static UI_TeribeTipsView CreateInstance()
        {
            return (UI_TeribeTipsView)FairyGUI.UIPackage.CreateObject("UI_ChiefFight", "TeribeTipsView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_teribeTipsItem = (FairyGUI.GComponent)GetChildAt(0);
        }
    }
}
