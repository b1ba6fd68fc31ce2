/*
 * Binds a generated FairyGUI panel that holds two controllers and four GList children.
 * ConstructFromXML caches them by index once the base class has built the tree, and the fields are
 * null before that.
 */
using FairyGUI;

namespace UI_QuarterlyGameEvents
{
    public class UI_GlodCupGameHistoryChampionView : GComponent
    {
        public Controller m_isShowList;
        public Controller m_pvpType;
        public GList m_champoinItemList;
        public GList m_champoinItemTwoList;
        public GList m_champoinItemFiveList;
        public GList m_champoinItemThreeList;
        public const string URL = "ui://qfwrcxi9c7ts4u";

        public static UI_GlodCupGameHistoryChampionView CreateInstance()
        {
            return (UI_GlodCupGameHistoryChampionView)UIPackage.CreateObject("UI_QuarterlyGameEvents", "GlodCupGameHistoryChampionView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller indices follow the order in the component's XML: index 0 is bound as
            // m_isShowList and index 1 as m_pvpType.
            m_isShowList = GetControllerAt(0);
            m_pvpType = GetControllerAt(1);
            m_champoinItemList = (GList)GetChildAt(1);
            m_champoinItemTwoList = (GList)GetChildAt(3);
            // The lists are not in name order: the Five list sits at child 4, before the Three
            // list at child 5.
            m_champoinItemFiveList = (GList)GetChildAt(4);
            m_champoinItemThreeList = (GList)GetChildAt(5);
        }
    }
}
