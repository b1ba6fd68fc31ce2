/*
 * Wraps a FightRankItem row and binds its rank controller and its rank, points, player and server
 * texts. Children 0 to 2 are not bound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_FightRankItem : GComponent
    {
        public Controller m_rankCtr;
        public GTextField m_rankNum;
        public GTextField m_pointNum;
        public GTextField m_playerName;
        public GTextField m_serverName;
        public const string URL = "ui://zd864f1gqvbqdr";

        public static UI_FightRankItem CreateInstance()
        {
            return (UI_FightRankItem)UIPackage.CreateObject("UI_MainCity", "FightRankItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // UI_EmiratesSupremacyView casts a child to this type, so this class must be
            // registered before that view is created.
            m_rankCtr = GetControllerAt(0);
            m_rankNum = (GTextField)GetChildAt(3);
            m_pointNum = (GTextField)GetChildAt(4);
            m_playerName = (GTextField)GetChildAt(5);
            m_serverName = (GTextField)GetChildAt(6);
        }
    }
}
