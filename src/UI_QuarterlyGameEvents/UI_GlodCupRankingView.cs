/*
 * Caches two controllers and eight children of a generated FairyGUI ranking panel once the base
 * class has built them. The children are one points list, a single embedded item component and six
 * further lists. CreateInstance and ConstructFromXML work as in the other generated bindings.
 */
using FairyGUI;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupRankingView : GComponent
    {
        public Controller m_isState;
        public Controller m_pvpType;
        public GList m_IntegralList;
        public UI_theBraveCopyRankingItem m_myIntegralItem;
        public GList m_sixteenList;
        public GList m_eightList;
        public GList m_semiFinalsList;
        public GList m_finalList;
        public GList m_threeAndFourList;
        public GList m_thirtyTwoList;
        public const string URL = "ui://qfwrcxi9c7ts4q";

        public static UI_GlodCupRankingView CreateInstance()
        {
            return (UI_GlodCupRankingView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupRankingView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_isState = GetControllerAt(0);
            m_pvpType = GetControllerAt(1);
            m_IntegralList = (GList)GetChildAt(5);
            // The child at 6 must have been created as UI_theBraveCopyRankingItem, or this cast
            // throws when the panel is built.
            m_myIntegralItem = (UI_theBraveCopyRankingItem)GetChildAt(6);
            // Children 7 through 68 are unbound, so these lists start at 69. The thirty-two list
            // at 76 comes after the final and threeAndFour lists in display order.
            m_sixteenList = (GList)GetChildAt(69);
            m_eightList = (GList)GetChildAt(70);
            m_semiFinalsList = (GList)GetChildAt(71);
            m_finalList = (GList)GetChildAt(72);
            m_threeAndFourList = (GList)GetChildAt(73);
            m_thirtyTwoList = (GList)GetChildAt(76);
        }
    }
}
