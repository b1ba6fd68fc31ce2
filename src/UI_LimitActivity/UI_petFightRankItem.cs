/*
 * Binds a ranking row that carries two parallel sets of text fields, plus m_noRank and two groups.
 * One set is m_petFight, m_rankNum, m_nameText and m_famNameText; the other is a my-prefixed set
 * of the same four. Two controllers, m_rankCtr and m_isMeCtr, come from indices 0 and 1, so
 * callers can switch states between the sets.
 */
using FairyGUI;
using FairyGUI.Utils;


namespace UI_LimitActivity
{
    public class UI_petFightRankItem : GComponent
    {
        public Controller m_rankCtr;
        public Controller m_isMeCtr;
        public GTextField m_petFight;
        public GTextField m_rankNum;
        public GTextField m_nameText;
        public GTextField m_famNameText;
        public GGroup m_noMeRankGroup;
        public GTextField m_noRank;
        public GTextField m_myRankNum;
        public GTextField m_myPetFight;
        public GTextField m_myNameText;
        public GTextField m_MyFamNameText;
        public GGroup m_myRankGroup;

        public const string URL = "ui://icm5cc7sxve2b4y";

        public static UI_petFightRankItem CreateInstance()
        {
            return (UI_petFightRankItem)UIPackage.CreateObject("UI_LimitActivity", "petFightRankItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_rankCtr = GetControllerAt(0);
            m_isMeCtr = GetControllerAt(1);
            m_petFight = (GTextField)GetChildAt(1);
            m_rankNum = (GTextField)GetChildAt(2);
            m_nameText = (GTextField)GetChildAt(4);
            m_famNameText = (GTextField)GetChildAt(5);
            // m_noMeRankGroup is fetched as a child like any other, so the GGroup cast depends on
            // index 6 staying a group.
            m_noMeRankGroup = (GGroup)GetChildAt(6);
            // Indices 7 and 8 are skipped. The my-prefixed fields occupy indices 10 to 13, and
            // their group sits at 14.
            m_noRank = (GTextField)GetChildAt(9);
            m_myRankNum = (GTextField)GetChildAt(10);
            m_myPetFight = (GTextField)GetChildAt(11);
            m_myNameText = (GTextField)GetChildAt(12);
            m_MyFamNameText = (GTextField)GetChildAt(13);
            m_myRankGroup = (GGroup)GetChildAt(14);
        }
    }
}
