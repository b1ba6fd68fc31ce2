/*
 * Binds one generated FairyGUI item with a state controller, a head component, a nickname text and
 * an image, all cached after the base class builds the item.
 */
using FairyGUI;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupTeamAgreeItem : GComponent
    {
        public Controller m_stateCtr;
        public GComponent m_head;
        public GTextField m_nick;
        public GImage m_agreeClick;
        public const string URL = "ui://qfwrcxi9ge8p5f";

        public static UI_GlodCupTeamAgreeItem CreateInstance()
        {
            return (UI_GlodCupTeamAgreeItem)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupTeamAgreeItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_stateCtr = GetControllerAt(0);
            // m_head is typed only as GComponent, so any of its inner parts must be looked up from
            // it by the caller.
            m_head = (GComponent)GetChildAt(2);
            m_nick = (GTextField)GetChildAt(3);
            // m_agreeClick is bound as a GImage rather than a button.
            m_agreeClick = (GImage)GetChildAt(4);
        }
    }
}
