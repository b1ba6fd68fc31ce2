/*
 * Caches a page's two controllers, boss texts, rule block, model holder, three buttons, and
 * damage, icon and level widgets as typed fields after construction. Controller 0 is
 * m_challengeLevel here, while UI_DungeonPage1 reads the two controllers in the opposite order.
 * Code shared between the two pages must therefore use the fields, not controller indices.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_FairyTowerPage : GComponent
    {
        public Controller m_challengeLevel;
        public Controller m_hurtLevel;
        public GTextField m_bossName;
        public GTextField m_bossLv;
        public GTextField m_attrDes;
        public UI_RuleDes2 m_ruleDes;
        public GComponent m_model;
        public GButton m_challengeBtn;
        public GTextField m_name;
        public GButton m_rewardBtn;
        public GButton m_rankBtn;
        public GTextField m_hurt;
        public GImage m_icon;
        public GTextField m_challengeLv;
        public const string URL = "ui://gmqu1ewgkj8ee";

        public static UI_FairyTowerPage CreateInstance()
        {
            return (UI_FairyTowerPage)UIPackage.CreateObject("UI_Dungeon", "FairyTowerPage");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_challengeLevel = this.GetControllerAt(0);
            m_hurtLevel = this.GetControllerAt(1);
            m_bossName = (GTextField)this.GetChildAt(3);
            m_bossLv = (GTextField)this.GetChildAt(4);
            m_attrDes = (GTextField)this.GetChildAt(7);
            // m_ruleDes is UI_RuleDes2 here, not UI_RuleDes1, and that type must be registered for
            // the cast to succeed.
            m_ruleDes = (UI_RuleDes2)this.GetChildAt(9);
            m_model = (GComponent)this.GetChildAt(10);
            m_challengeBtn = (GButton)this.GetChildAt(13);
            m_name = (GTextField)this.GetChildAt(14);
            m_rewardBtn = (GButton)this.GetChildAt(15);
            m_rankBtn = (GButton)this.GetChildAt(16);
            m_hurt = (GTextField)this.GetChildAt(20);
            m_icon = (GImage)this.GetChildAt(22);
            m_challengeLv = (GTextField)this.GetChildAt(28);
        }
    }
}
