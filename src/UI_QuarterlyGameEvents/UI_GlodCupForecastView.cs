/*
 * Gives typed access to a generated FairyGUI preview panel. CreateInstance builds it from the
 * package, and ConstructFromXML caches one controller and four children after the base class has
 * created them.
 */
using FairyGUI;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupForecastView : GComponent
    {
        public Controller m_pvpType;
        public GTextField m_sportsText;
        public GLabel m_gameTime;
        public GTextField m_pvpTypeText;
        public GTextField m_applyTime;
        public const string URL = "ui://qfwrcxi9mn3g7m";

        public static UI_GlodCupForecastView CreateInstance()
        {
            return (UI_GlodCupForecastView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupForecastView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_pvpType = GetControllerAt(0);
            m_sportsText = (GTextField)GetChildAt(2);
            // m_gameTime is bound as a GLabel rather than a text field, so it carries a title and
            // an icon instead of bare text.
            m_gameTime = (GLabel)GetChildAt(6);
            m_pvpTypeText = (GTextField)GetChildAt(8);
            // The indices climb in steps of two, and the skipped children are left unbound.
            m_applyTime = (GTextField)GetChildAt(10);
        }
    }
}
