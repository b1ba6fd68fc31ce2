/*
 * Caches a window's back button, description text, list, progress bar, vote button, timer text and
 * the timer's group as typed fields after construction. Calling code drives the window through
 * these fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_DungenonTeamAgreetipsWindow : GComponent
    {
        public GButton m_btn_back;
        public GTextField m_spendDescText;
        public GList m_teamLIst;
        public GProgressBar m_agreeBar;
        public GButton m_agreeVote;
        public GTextField m_time;
        public GGroup m_timegroup;
        public const string URL = "ui://gmqu1ewglpd6y";

        public static UI_DungenonTeamAgreetipsWindow CreateInstance()
        {
            return (UI_DungenonTeamAgreetipsWindow)UIPackage.CreateObject("UI_Dungeon", "DungenonTeamAgreetipsWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Index 0 is skipped, so the back button is the second child. Children 2, 4 and 8 also
            // have no field.
            m_btn_back = (GButton)this.GetChildAt(1);
            m_spendDescText = (GTextField)this.GetChildAt(3);
            m_teamLIst = (GList)this.GetChildAt(5);
            m_agreeBar = (GProgressBar)this.GetChildAt(6);
            m_agreeVote = (GButton)this.GetChildAt(7);
            m_time = (GTextField)this.GetChildAt(9);
            m_timegroup = (GGroup)this.GetChildAt(10);
        }
    }
}
