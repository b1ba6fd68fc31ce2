/*
 * Binds a generated FairyGUI voting panel with two controllers, a time text and a list, set up in
 * ConstructFromXML after the base class builds the component tree.
 */
using FairyGUI;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupVoteView : GComponent
    {
        public Controller m_isOver;
        public Controller m_battleType;
        public GTextField m_time;
        public GList m_voteList;
        public const string URL = "ui://qfwrcxi9zh3v7a";

        public static UI_GlodCupVoteView CreateInstance()
        {
            return (UI_GlodCupVoteView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupVoteView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isOver = GetControllerAt(0);
            m_battleType = GetControllerAt(1);
            // Children 0 to 4 are unbound, so the time text is the sixth child in display order.
            m_time = (GTextField)GetChildAt(5);
            m_voteList = (GList)GetChildAt(6);
        }
    }
}
