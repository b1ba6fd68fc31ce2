/*
 * Wraps the ChiefRankBtn button with the same controller, head and name slots as the player
 * button. Here indices 4 and 5 hold point and rank texts instead of an occupation text and a
 * leader icon.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ChiefRankBtn : GButton
    {
        public FairyGUI.Controller m_campCtr;
        public GComponent m_cnt_head;
        public GTextField m_nickName;
        public GTextField m_pointText;
        public GTextField m_rankText;
        public GTextField m_serverName;
        public const string URL = "ui://zd864f1gjjrlex";

        public static UI_ChiefRankBtn CreateInstance()
        {
            return (UI_ChiefRankBtn)UIPackage.CreateObject("UI_MainCity", "ChiefRankBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 1 and children 2 to 6 are bound, and index 0 of each is skipped.
            m_campCtr = GetControllerAt(1);
            m_cnt_head = (GComponent)GetChildAt(2);
            m_nickName = (GTextField)GetChildAt(3);
            m_pointText = (GTextField)GetChildAt(4);
            m_rankText = (GTextField)GetChildAt(5);
            m_serverName = (GTextField)GetChildAt(6);
        }
    }
}
