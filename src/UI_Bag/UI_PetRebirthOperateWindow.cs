/*
 * Binds a pet operation window with a close button, a pet list, and a column of buttons for the
 * current level and stats, total growth, and initial stats. It also binds an item list, a
 * growth-state button, a confirm button and a generic text component. The fields carry no data
 * themselves; callers set their text and fill the lists after CreateInstance returns.
 */
using FairyGUI;

namespace UI_Bag {
    public class UI_PetRebirthOperateWindow : GComponent {
        public GButton m_closeButton;
        public GList m_petList;
        public GButton m_fighting;
        public GButton m_nowLv;
        public GButton m_nowHp;
        public GButton m_nowAtk;
        public GButton m_nowDef;
        public GButton m_nowDex;
        public GButton m_totalGrowth;
        public GButton m_initialHp;
        public GButton m_initialAtk;
        public GButton m_initiaDef;
        public GButton m_initiaDex;
        public GList m_itemList;
        public GButton m_petGrowState;
        public GButton m_confirmButton;
        public GComponent m_petAptitudeTextItem;
        public const string URL = "ui://5iorjarhnmzu66";

        public static UI_PetRebirthOperateWindow CreateInstance() {
            return (UI_PetRebirthOperateWindow)UIPackage.CreateObject("UI_Bag", "PetRebirthOperateWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) {
            base.ConstructFromXML(xml);

            // Children 0, 1, 3 to 5, 18, 20 and 23 are unbound decoration or static parts. Every
            // bound index below depends on that layout staying the same.
            m_closeButton = (GButton)GetChildAt(2);
            m_petList = (GList)GetChildAt(6);
            m_fighting = (GButton)GetChildAt(7);
            m_nowLv = (GButton)GetChildAt(8);
            m_nowHp = (GButton)GetChildAt(9);
            m_nowAtk = (GButton)GetChildAt(10);
            m_nowDef = (GButton)GetChildAt(11);
            m_nowDex = (GButton)GetChildAt(12);
            m_totalGrowth = (GButton)GetChildAt(13);
            m_initialHp = (GButton)GetChildAt(14);
            m_initialAtk = (GButton)GetChildAt(15);
            m_initiaDef = (GButton)GetChildAt(16);
            m_initiaDex = (GButton)GetChildAt(17);
            m_itemList = (GList)GetChildAt(19);
            m_petGrowState = (GButton)GetChildAt(21);
            m_confirmButton = (GButton)GetChildAt(22);
            // The last child is cast only to GComponent, so callers reach its inner parts through
            // the generic child or controller lookups.
            m_petAptitudeTextItem = (GComponent)GetChildAt(24);
        }
    }
}
