/*
 * Caches a page's controller, two nested view wrappers, remaining-times text and button after
 * construction. The nested views are typed wrappers, so their types must be registered in BindAll
 * first.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_DungeonPage3 : GComponent
    {
        public Controller m_isGet;
        public UI_PracticeBossView m_PracticeBossView;
        public UI_PracticeCopyDetailsView m_practiceCopyDetailsView;
        public GTextField m_lastTimesText;
        public GButton m_clickGreedWarMakes;
        public const string URL = "ui://gmqu1ewgmzlo13";

        public static UI_DungeonPage3 CreateInstance()
        {
            return (UI_DungeonPage3)UIPackage.CreateObject("UI_Dungeon", "DungeonPage3");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isGet = this.GetControllerAt(0);
            m_PracticeBossView = (UI_PracticeBossView)this.GetChildAt(0);
            // Here the details view is child 1, whereas UI_DungeonPage5, which has the same
            // fields, takes it from child 2.
            m_practiceCopyDetailsView = (UI_PracticeCopyDetailsView)this.GetChildAt(1);
            m_lastTimesText = (GTextField)this.GetChildAt(2);
            m_clickGreedWarMakes = (GButton)this.GetChildAt(3);
        }
    }
}
