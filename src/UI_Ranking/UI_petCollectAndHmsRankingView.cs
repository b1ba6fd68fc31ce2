/*
 * Binds a generated FairyGUI ranking panel with a state controller, a ranking list and one
 * embedded row of type UI_petCollectRankingItem, filled in ConstructFromXML.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_petCollectAndHmsRankingView : GComponent
    {
        public Controller m_stateCon;
        public GList m_theBraveCopyRankingList;
        public UI_petCollectRankingItem m_theBraveCopyItem;
        public const string URL = "ui://6a4kv0rzi9lk12f";

        public static UI_petCollectAndHmsRankingView CreateInstance()
        {
            return (UI_petCollectAndHmsRankingView)UIPackage.CreateObject("UI_Ranking", "petCollectAndHmsRankingView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_stateCon = GetControllerAt(0);
            m_theBraveCopyRankingList = (GList)GetChildAt(6);
            // The cast requires child 7 to have been created as UI_petCollectRankingItem. Children
            // 0 to 5 are unbound.
            m_theBraveCopyItem = (UI_petCollectRankingItem)GetChildAt(7);
        }
    }
}
