/*
 * Caches a page's list, counter texts, add button, description, reward list and enter button as
 * typed fields once built; callers populate and wire the page through these fields.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_DungeonPage2 : GComponent
    {
        public GList m_pageList;
        public GTextField m_todayNum;
        public GButton m_count_add;
        public GTextField m_challengeLv;
        public GTextField m_des;
        public GList m_getRewards;
        public GButton m_enterBtn;
        public const string URL = "ui://gmqu1ewgcoazx";

        public static UI_DungeonPage2 CreateInstance()
        {
            return (UI_DungeonPage2)UIPackage.CreateObject("UI_Dungeon", "DungeonPage2");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 1, 2, 5, 6, 8, 9, 11 and 12 have no field. The casts depend on the exact
            // child order in the package item.
            m_pageList = (GList)this.GetChildAt(0);
            m_todayNum = (GTextField)this.GetChildAt(3);
            m_count_add = (GButton)this.GetChildAt(4);
            m_challengeLv = (GTextField)this.GetChildAt(7);
            m_des = (GTextField)this.GetChildAt(10);
            m_getRewards = (GList)this.GetChildAt(13);
            m_enterBtn = (GButton)this.GetChildAt(14);
        }
    }
}
