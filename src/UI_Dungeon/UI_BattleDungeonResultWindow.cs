/*
 * Typed wrapper for a window whose page controller, close button and UI_TowerResultPage child are
 * cached when it is built, so callers can wire the button and fill the page.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_BattleDungeonResultWindow : GComponent
    {
        public Controller m_pageCtrl;
        public GButton m_closeBtn;
        public UI_TowerResultPage m_page1;
        public const string URL = "ui://gmqu1ewgkj8e3";

        public static UI_BattleDungeonResultWindow CreateInstance()
        {
            return (UI_BattleDungeonResultWindow)UIPackage.CreateObject("UI_Dungeon", "BattleDungeonResultWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_pageCtrl = this.GetControllerAt(0);
            // Children 0 and 1 have no field, so the close button is the third child.
            m_closeBtn = (GButton)this.GetChildAt(2);
            m_page1 = (UI_TowerResultPage)this.GetChildAt(3);
        }
    }
}
