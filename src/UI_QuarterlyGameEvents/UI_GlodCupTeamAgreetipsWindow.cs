/*
 * Caches the parts of a generated FairyGUI dialog by index after the base class constructs it. The
 * parts are a vote-type controller, a back button, a description text, a list, a progress bar, a
 * vote button, a time text and a group.
 */
using FairyGUI;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupTeamAgreetipsWindow : GComponent
    {
        public Controller m_voteType;
        public GButton m_btn_back;
        public GTextField m_spendDescText;
        public GList m_teamLIst;
        /// <summary>
        /// m_agreeBar is a GProgressBar, so its fill is driven by its value and max properties.
        /// </summary>
        public GProgressBar m_agreeBar;
        public GButton m_agreeVote;
        public GTextField m_time;
        public GGroup m_timegroup;
        public const string URL = "ui://qfwrcxi9ge8p5e";

        public static UI_GlodCupTeamAgreetipsWindow CreateInstance()
        {
            return (UI_GlodCupTeamAgreetipsWindow)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupTeamAgreetipsWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_voteType = GetControllerAt(0);
            m_btn_back = (GButton)GetChildAt(1);
            m_spendDescText = (GTextField)GetChildAt(3);
            m_teamLIst = (GList)GetChildAt(5);
            m_agreeBar = (GProgressBar)GetChildAt(6);
            m_agreeVote = (GButton)GetChildAt(7);
            m_time = (GTextField)GetChildAt(9);
            // A GGroup's visible flag shows or hides all of its members at once, so this field can
            // toggle them as a unit.
            m_timegroup = (GGroup)GetChildAt(10);
        }
    }
}
