/*
 * Binds a generated FairyGUI pet ranking panel: a name list, a tree and the embedded UI_petDataCom
 * panel, cached after the base class builds them.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_petRankingView : GComponent
    {
        public GList m_playerNameList;
        public GTree m_petMapList;
        public UI_petDataCom m_petDataList;
        public const string URL = "ui://6a4kv0rzfvpjz";

        public static UI_petRankingView CreateInstance()
        {
            return (UI_petRankingView)UIPackage.CreateObject("UI_Ranking", "petRankingView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_playerNameList = (GList)GetChildAt(1);
            // m_petMapList is a GTree, a GList subclass whose items come from its rootNode.
            m_petMapList = (GTree)GetChildAt(2);
            m_petDataList = (UI_petDataCom)GetChildAt(3);
        }
    }
}
