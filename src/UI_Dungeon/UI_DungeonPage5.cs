/*
 * Has the same field set as UI_DungeonPage3 but is built from a different package item. It caches
 * a controller, two nested view wrappers, a remaining-times text and a button after construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_DungeonPage5 : GComponent
    {
        public Controller m_isGet;
        public UI_PracticeBossView m_PracticeBossView;
        public UI_PracticeCopyDetailsView m_practiceCopyDetailsView;
        public GTextField m_lastTimesText;
        public GButton m_clickGreedWarMakes;
        public const string URL = "ui://gmqu1ewgetm9149";

        public static UI_DungeonPage5 CreateInstance()
        {
            return (UI_DungeonPage5)UIPackage.CreateObject("UI_Dungeon", "DungeonPage5");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isGet = this.GetControllerAt(0);
            m_PracticeBossView = (UI_PracticeBossView)this.GetChildAt(0);
            // Child 1 is skipped here, so every index after the boss view is one higher than in
            // UI_DungeonPage3: details view at 2, text at 3, button at 4.
            m_practiceCopyDetailsView = (UI_PracticeCopyDetailsView)this.GetChildAt(2);
            m_lastTimesText = (GTextField)this.GetChildAt(3);
            m_clickGreedWarMakes = (GButton)this.GetChildAt(4);
        }
    }
}
