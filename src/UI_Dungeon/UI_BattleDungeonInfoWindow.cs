/*
 * Typed wrapper for a window with one page controller and two sub-page wrappers. It caches them
 * when the window is built, so callers can switch and fill pages without looking children up by
 * index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_BattleDungeonInfoWindow : GComponent
    {
        public Controller m_pageCtrl;
        public UI_TowerDungeonPage m_page1;
        public UI_FamilyBossPage m_page2;
        public const string URL = "ui://gmqu1ewgkj8e2";

        public static UI_BattleDungeonInfoWindow CreateInstance()
        {
            // The cast succeeds only if UI_DungeonBinder.BindAll registered this type before the
            // object is created.
            return (UI_BattleDungeonInfoWindow)UIPackage.CreateObject("UI_Dungeon", "BattleDungeonInfoWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_pageCtrl = this.GetControllerAt(0);
            m_page1 = (UI_TowerDungeonPage)this.GetChildAt(0);
            m_page2 = (UI_FamilyBossPage)this.GetChildAt(1);
        }
    }
}
