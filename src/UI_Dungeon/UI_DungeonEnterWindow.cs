/*
 * Caches a window's controller, background button, two page components and tips button as typed
 * fields after it is built, so callers can reach them without index lookups.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_DungeonEnterWindow : GComponent
    {
        public Controller m_enterTypeCtrl;
        public GButton m_Bg;
        public UI_FairyTowerPage m_page1;
        public UI_BraveLandPage m_page2;
        public GButton m_tipsBtn;
        public const string URL = "ui://gmqu1ewgkj8en";

        public static UI_DungeonEnterWindow CreateInstance()
        {
            return (UI_DungeonEnterWindow)UIPackage.CreateObject("UI_Dungeon", "DungeonEnterWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_enterTypeCtrl = this.GetControllerAt(0);
            m_Bg = (GButton)this.GetChildAt(0);
            // Both page children are cast during construction, so UI_FairyTowerPage and
            // UI_BraveLandPage must be registered in BindAll before this window is created.
            m_page1 = (UI_FairyTowerPage)this.GetChildAt(1);
            m_page2 = (UI_BraveLandPage)this.GetChildAt(2);
            m_tipsBtn = (GButton)this.GetChildAt(3);
        }
    }
}
