/*
 * Caches a window's two controllers, background button, list, six page components, a second list
 * and a tips button once the window is built. Every page child is cast to its wrapper type during
 * construction, so BindAll must have registered all six page types before the window is created.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Dungeon
{
    public class UI_DungeonWindow : GComponent
    {
        public Controller m_pageCtrl;
        public Controller m_copyTypeCtrl;
        public GButton m_Bg;
        public GList m_copyBtnList;
        public UI_DungeonPage1 m_page1;
        public UI_DungeonPage2 m_page2;
        public UI_DungeonPage3 m_page3;
        public UI_DungeonPage4 m_page4;
        public UI_PetTestPage m_page5;
        public UI_DungeonPage5 m_page6;
        public GList m_pageList;
        public GButton m_tipsBtn;
        public const string URL = "ui://gmqu1ewgkj8eb";

        public static UI_DungeonWindow CreateInstance()
        {
            return (UI_DungeonWindow)UIPackage.CreateObject("UI_Dungeon", "DungeonWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The controllers are read by position and both have the same type. Reordering them in
            // the package item swaps these two fields without any error.
            m_pageCtrl = this.GetControllerAt(0);
            m_copyTypeCtrl = this.GetControllerAt(1);
            m_Bg = (GButton)this.GetChildAt(0);
            m_copyBtnList = (GList)this.GetChildAt(1);
            m_page1 = (UI_DungeonPage1)this.GetChildAt(2);
            m_page2 = (UI_DungeonPage2)this.GetChildAt(3);
            m_page3 = (UI_DungeonPage3)this.GetChildAt(4);
            m_page4 = (UI_DungeonPage4)this.GetChildAt(5);
            // Field numbers do not follow type names: m_page5 holds UI_PetTestPage and m_page6
            // holds UI_DungeonPage5.
            m_page5 = (UI_PetTestPage)this.GetChildAt(6);
            m_page6 = (UI_DungeonPage5)this.GetChildAt(7);
            m_pageList = (GList)this.GetChildAt(8);
            m_tipsBtn = (GButton)this.GetChildAt(9);
        }
    }
}
