/*
 * Caches a page's texts, buttons, line images and stage buttons as typed fields after it is built
 * from package data. The line and UI_TowerButton fields are numbered in reverse child order:
 * m_line_5 is child 17 and m_line_2 is child 20, while m_pass_5 is child 21 and m_pass_1 is child
 * 25. There is no m_line_1 field, so there are four line fields for five stage buttons.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_DungeonPage4 : GComponent
    {
        public GTextField m_passTex;
        public GRichTextField m_desTex;
        public GButton m_point;
        public GTextField m_masPassTex;
        public GTextField m_timeTex;
        public UI_RewardButton m_rewardBtn;
        public GButton m_rankBtn;
        public GButton m_shopBtn;
        public GButton m_oneKeyBtn;
        public GButton m_oneKeyCost;
        public GButton m_goBtn;
        public GTextField m_numTex;
        public GImage m_line_5;
        public GImage m_line_4;
        public GImage m_line_3;
        public GImage m_line_2;
        public UI_TowerButton m_pass_5;
        public UI_TowerButton m_pass_4;
        public UI_TowerButton m_pass_3;
        public UI_TowerButton m_pass_2;
        public UI_TowerButton m_pass_1;
        public GTextField m_challengeLv;
        public GTextField m_fight_count;
        public GButton m_count_add;
        public GGroup m_playCount;
        public const string URL = "ui://gmqu1ewgmqzt1h";

        public static UI_DungeonPage4 CreateInstance()
        {
            return (UI_DungeonPage4)UIPackage.CreateObject("UI_Dungeon", "DungeonPage4");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_passTex = (GTextField)this.GetChildAt(1);
            // m_desTex is a GRichTextField, not a plain GTextField, so changing that child's type
            // in the layout breaks this cast.
            m_desTex = (GRichTextField)this.GetChildAt(4);
            m_point = (GButton)this.GetChildAt(6);
            m_masPassTex = (GTextField)this.GetChildAt(7);
            m_timeTex = (GTextField)this.GetChildAt(8);
            // m_rewardBtn uses UI_RewardButton and the m_pass_ fields use UI_TowerButton, so both
            // types must be registered before this page is created.
            m_rewardBtn = (UI_RewardButton)this.GetChildAt(9);
            m_rankBtn = (GButton)this.GetChildAt(10);
            m_shopBtn = (GButton)this.GetChildAt(11);
            m_oneKeyBtn = (GButton)this.GetChildAt(12);
            m_oneKeyCost = (GButton)this.GetChildAt(13);
            // Child 14 has no field, so the go button is child 15.
            m_goBtn = (GButton)this.GetChildAt(15);
            m_numTex = (GTextField)this.GetChildAt(16);
            m_line_5 = (GImage)this.GetChildAt(17);
            m_line_4 = (GImage)this.GetChildAt(18);
            m_line_3 = (GImage)this.GetChildAt(19);
            m_line_2 = (GImage)this.GetChildAt(20);
            m_pass_5 = (UI_TowerButton)this.GetChildAt(21);
            m_pass_4 = (UI_TowerButton)this.GetChildAt(22);
            m_pass_3 = (UI_TowerButton)this.GetChildAt(23);
            m_pass_2 = (UI_TowerButton)this.GetChildAt(24);
            m_pass_1 = (UI_TowerButton)this.GetChildAt(25);
            m_challengeLv = (GTextField)this.GetChildAt(26);
            // Children 27 and 28 are skipped, and m_playCount, the group at index 31, is the last
            // child cached.
            m_fight_count = (GTextField)this.GetChildAt(29);
            m_count_add = (GButton)this.GetChildAt(30);
            m_playCount = (GGroup)this.GetChildAt(31);
        }
    }
}
