/*
 * Caches a page's two controllers, boss texts, rule block, model holder, three buttons, list and
 * count widgets as typed fields once it is built from package data. Other code reads and writes
 * the page through these fields only after construction. The child indices here must match the
 * layout order in the package item.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_DungeonPage1 : GComponent
    {
        public Controller m_hurtLevel;
        public Controller m_challengeLevel;
        public GTextField m_bossName;
        public GTextField m_bossLv;
        public UI_RuleDes1 m_ruleDes;
        public GTextField m_attrDes;
        public GComponent m_model;
        public GButton m_challengeBtn;
        public GButton m_rankBtn;
        public GButton m_rewardBtn;
        public GList m_difficultyList;
        public GTextField m_hurt;
        public GTextField m_challengeLv;
        public GTextField m_count;
        public GButton m_count_add;
        public const string URL = "ui://gmqu1ewgkj8em";

        public static UI_DungeonPage1 CreateInstance()
        {
            return (UI_DungeonPage1)UIPackage.CreateObject("UI_Dungeon", "DungeonPage1");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_hurtLevel = this.GetControllerAt(0);
            m_challengeLevel = this.GetControllerAt(1);
            m_bossName = (GTextField)this.GetChildAt(2);
            m_bossLv = (GTextField)this.GetChildAt(3);
            // m_ruleDes is cast to UI_RuleDes1, so that type must be registered in BindAll or
            // construction throws.
            m_ruleDes = (UI_RuleDes1)this.GetChildAt(6);
            m_attrDes = (GTextField)this.GetChildAt(8);
            m_model = (GComponent)this.GetChildAt(9);
            m_challengeBtn = (GButton)this.GetChildAt(10);
            m_rankBtn = (GButton)this.GetChildAt(11);
            m_rewardBtn = (GButton)this.GetChildAt(12);
            m_difficultyList = (GList)this.GetChildAt(13);
            m_hurt = (GTextField)this.GetChildAt(15);
            // Indices jump from 15 to 23 and then to 27, because children 16 to 22 and 24 to 26
            // have no field. Moving any of them shifts these indices.
            m_challengeLv = (GTextField)this.GetChildAt(23);
            m_count = (GTextField)this.GetChildAt(27);
            m_count_add = (GButton)this.GetChildAt(28);
        }
    }
}
