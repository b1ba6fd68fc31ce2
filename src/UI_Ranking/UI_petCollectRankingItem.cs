/*
 * Extends GButton for a generated FairyGUI ranking row, caching a controller and five text fields
 * once the base class has built it. UI_petCollectAndHmsRankingView binds one instance of it by
 * index.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_petCollectRankingItem : GButton
    {
        public Controller m_rankingCon;
        public GTextField m_name;
        public GTextField m_tierNum;
        public GTextField m_timeNum;
        public GTextField m_rankText;
        public GTextField m_number;
        public const string URL = "ui://6a4kv0rzi9lk12g";

        public static UI_petCollectRankingItem CreateInstance()
        {
            return (UI_petCollectRankingItem)UIPackage.CreateObject("UI_Ranking", "petCollectRankingItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only controller 0 is used. Child 6 is skipped, so m_number sits at 7, after
            // m_rankText at 5.
            m_rankingCon = GetControllerAt(0);
            m_name = (GTextField)GetChildAt(2);
            m_tierNum = (GTextField)GetChildAt(3);
            m_timeNum = (GTextField)GetChildAt(4);
            m_rankText = (GTextField)GetChildAt(5);
            m_number = (GTextField)GetChildAt(7);
        }
    }
}
