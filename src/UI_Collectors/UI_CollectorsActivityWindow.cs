/*
 * Wraps the "CollectorsActivityWindow" item of the "UI_Collectors" package as a typed component.
 * CreateInstance builds it by package and item name. ConstructFromXML then caches one controller
 * and six children by their display-list index, so callers can reach the two collector views, the
 * icon loader, the close button and the tab list directly.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Collectors
{
    public class UI_CollectorsActivityWindow : GComponent
    {
        public Controller m_tabTypeCon;
        public UI_JIBaoCollectorsView m_JIBaoCollectorsView;
        public UI_TSkillCollectorsView m_TSkillCollectorsView;
        public GLoader m_icon;
        public GButton m_closeButton;
        public GList m_tagButtonList;

        public const string URL = "ui://lwk47w1dxotfg";

        public static UI_CollectorsActivityWindow CreateInstance()
        {
            return (UI_CollectorsActivityWindow)UIPackage.CreateObject("UI_Collectors", "CollectorsActivityWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // Children 0, 1, 4 and 7 are not cached. Each cast assumes the package layout keeps
            // the remaining indices, and a child of another type makes the cast throw.
            m_tabTypeCon = GetControllerAt(0);
            m_JIBaoCollectorsView = (UI_JIBaoCollectorsView)GetChildAt(2);
            m_TSkillCollectorsView = (UI_TSkillCollectorsView)GetChildAt(3);
            m_icon = (GLoader)GetChildAt(5);
            m_closeButton = (GButton)GetChildAt(6);
            m_tagButtonList = (GList)GetChildAt(8);
        }
    }
}
