/*
 * Binds the top map info strip: one controller, two transmit buttons, and text fields for map
 * name, position and line. These come from children 1 to 5 in order after base construction, and
 * child 0 is not exposed.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_TopMapInfoNew : GComponent
    {
        public Controller m_actCtr;

        public GButton m_transmiBtn;

        public GButton m_tribeTransmitBtn;

        public GTextField m_mapName;

        public GTextField m_mapPos;

        public GTextField m_line;

        public const string URL = "ui://zd864f1ghrpq99";

        public static UI_TopMapInfoNew CreateInstance()
        {
            return (UI_TopMapInfoNew)UIPackage.CreateObject("UI_MainCity", "TopMapInfoNew");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_actCtr = GetControllerAt(0);
            m_transmiBtn = (GButton)GetChildAt(1);
            m_tribeTransmitBtn = (GButton)GetChildAt(2);
            m_mapName = (GTextField)GetChildAt(3);
            m_mapPos = (GTextField)GetChildAt(4);
            m_line = (GTextField)GetChildAt(5);
        }
    }
}
