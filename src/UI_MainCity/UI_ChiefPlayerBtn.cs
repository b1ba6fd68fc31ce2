/*
 * Wraps the ChiefPlayerBtn button. After the base constructor builds its children, it caches a
 * camp controller, a head container, three text fields and a loader by fixed index. The children
 * at 2 through 6 must keep these types or the casts throw.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ChiefPlayerBtn : GButton
    {
        public FairyGUI.Controller m_campCtr;
        public GComponent m_cnt_head;
        public GTextField m_nickName;
        public GTextField m_occName;
        public GLoader m_leaderIcon;
        public GTextField m_serverName;
        public const string URL = "ui://zd864f1ggvf6eq";

        public static UI_ChiefPlayerBtn CreateInstance()
        {
            return (UI_ChiefPlayerBtn)UIPackage.CreateObject("UI_MainCity", "ChiefPlayerBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_campCtr = GetControllerAt(1);
            m_cnt_head = (GComponent)GetChildAt(2);
            m_nickName = (GTextField)GetChildAt(3);
            m_occName = (GTextField)GetChildAt(4);
            m_leaderIcon = (GLoader)GetChildAt(5);
            m_serverName = (GTextField)GetChildAt(6);
        }
    }
}
