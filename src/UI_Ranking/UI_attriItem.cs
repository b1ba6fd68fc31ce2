/*
 * Extends GButton for a generated FairyGUI attribute row, caching two controllers and four value
 * texts once the base class has built the button.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_attriItem : GButton
    {
        public Controller m_isExplodeCon;
        public Controller m_isBurstCon;
        public GTextField m_nowValue;
        public GTextField m_initialValue;
        public GTextField m_forecastValue;
        public GTextField m_growUpValue;
        public const string URL = "ui://6a4kv0rzfvpjl";

        public static UI_attriItem CreateInstance()
        {
            return (UI_attriItem)UIPackage.CreateObject("UI_Ranking", "attriItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The two controllers are read at indices 0 and 1 and are separate objects, so each
            // can be switched without affecting the other.
            m_isExplodeCon = GetControllerAt(0);
            m_isBurstCon = GetControllerAt(1);
            // The four texts occupy consecutive children 2 to 5, with children 0 and 1 unbound.
            m_nowValue = (GTextField)GetChildAt(2);
            m_initialValue = (GTextField)GetChildAt(3);
            m_forecastValue = (GTextField)GetChildAt(4);
            m_growUpValue = (GTextField)GetChildAt(5);
        }
    }
}
