/*
 * Exposes one controller and one list of a generated FairyGUI award panel as typed fields, filled
 * in ConstructFromXML after the base class has built the component.
 */
using FairyGUI;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupAwardShowView : GComponent
    {
        public Controller m_sessionNumberCon;
        public GList m_ThreeTwoAward;
        public const string URL = "ui://qfwrcxi9c7ts4t";

        public static UI_GlodCupAwardShowView CreateInstance()
        {
            return (UI_GlodCupAwardShowView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupAwardShowView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_sessionNumberCon = GetControllerAt(0);
            // Index 2 skips the two unbound children at 0 and 1, so both must stay in the layout
            // for this lookup to hold.
            m_ThreeTwoAward = (GList)GetChildAt(2);
        }
    }
}
