/*
 * Binds a generated FairyGUI ranking panel with a display controller, a ranking list, one embedded
 * UI_theBraveCopyRankingItem row and a reward preview button.
 */
using FairyGUI;

namespace UI_Ranking
{
    public class UI_theBraveCopyRankingView : GComponent
    {
        public Controller m_showType;
        public GList m_theBraveCopyRankingList;
        public UI_theBraveCopyRankingItem m_theBraveCopyItem;
        public GButton m_rewardPreviewButton;
        public const string URL = "ui://6a4kv0rzlvbo124";

        public static UI_theBraveCopyRankingView CreateInstance()
        {
            return (UI_theBraveCopyRankingView)UIPackage.CreateObject("UI_Ranking", "theBraveCopyRankingView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_showType = GetControllerAt(0);
            m_theBraveCopyRankingList = (GList)GetChildAt(7);
            // Child 8, between the list and the row, is unbound. The cast on child 9 throws if
            // that child is not a UI_theBraveCopyRankingItem.
            m_theBraveCopyItem = (UI_theBraveCopyRankingItem)GetChildAt(9);
            m_rewardPreviewButton = (GButton)GetChildAt(10);
        }
    }
}
