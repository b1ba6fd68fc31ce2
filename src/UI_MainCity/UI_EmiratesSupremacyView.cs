/*
 * Wraps the EmiratesSupremacyView component and binds a rank state controller, a match button, two
 * cooldown bars with their time texts and groups, a not-started tip, an awake group, a rank list
 * and the player's own rank row. Fields are set by child index, and children 1, 5, 10, 12 and 13
 * are skipped.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_EmiratesSupremacyView : GComponent
    {
        public Controller m_rankState;
        public GButton m_matchBtn;
        public GProgressBar m_coolingProgressBar;
        public GTextField m_timeText;
        public GGroup m_timeGroup;
        public GProgressBar m_preCoolingProgressBar;
        public GTextField m_preTimeText;
        public GGroup m_preTimeGroup;
        public GTextField m_noStartTips;
        public GGroup m_awakeGroup;
        public GList m_fightRankList;
        public UI_FightRankItem m_myRankInfo;
        public const string URL = "ui://zd864f1gqvbqdq";

        public static UI_EmiratesSupremacyView CreateInstance()
        {
            return (UI_EmiratesSupremacyView)UIPackage.CreateObject("UI_MainCity", "EmiratesSupremacyView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_rankState = GetControllerAt(0);
            m_matchBtn = (GButton)GetChildAt(0);
            // The two cooldowns each take a bar, a text and a group at consecutive indices: 2 to 4
            // for the first and 6 to 8 for the second.
            m_coolingProgressBar = (GProgressBar)GetChildAt(2);
            m_timeText = (GTextField)GetChildAt(3);
            m_timeGroup = (GGroup)GetChildAt(4);
            m_preCoolingProgressBar = (GProgressBar)GetChildAt(6);
            m_preTimeText = (GTextField)GetChildAt(7);
            m_preTimeGroup = (GGroup)GetChildAt(8);
            m_noStartTips = (GTextField)GetChildAt(9);
            m_awakeGroup = (GGroup)GetChildAt(11);
            m_fightRankList = (GList)GetChildAt(14);
            // UI_FightRankItem must be registered before this view is built, or this cast throws.
            m_myRankInfo = (UI_FightRankItem)GetChildAt(15);
        }
    }
}
