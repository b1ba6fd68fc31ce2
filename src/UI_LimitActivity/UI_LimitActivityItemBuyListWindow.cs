/*
 * Binds the LimitActivityItemBuyListWindow component's first controller, a list at child 4 and a
 * close button at child 5 to public fields. The class derives from GComponent, not from FairyGUI's
 * Window class, and CreateInstance builds it from the UI_LimitActivity package.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityItemBuyListWindow : GComponent
    {
        public Controller m_isShowTipsCon;
        public GList m_itemList;
        public GButton m_closeButton;
        public const string URL = "ui://icm5cc7s6qmgrbhr";

        public static UI_LimitActivityItemBuyListWindow CreateInstance()
        {
            return (UI_LimitActivityItemBuyListWindow) UIPackage.CreateObject("UI_LimitActivity",
                "LimitActivityItemBuyListWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isShowTipsCon = GetControllerAt(0);
            m_itemList = (GList) GetChildAt(4);
            m_closeButton = (GButton) GetChildAt(5);
        }
    }
}
