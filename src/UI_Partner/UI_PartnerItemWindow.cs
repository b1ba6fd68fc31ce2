/*
 * Window component with three controllers, a background button, two lists and two action buttons.
 * CreateInstance builds it from the package, and ConstructFromXML binds each part by index after
 * the base class has read the XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_PartnerItemWindow : GComponent
    {
        public const string URL = "ui://kxxy0obgo4fbw";
        public Controller m_itemNumCtrl;
        public Controller m_leftCtrl;
        public Controller m_btnCtrl;
        public GButton m_background;
        public GList m_partnerList;
        public GList m_itemList;
        public GButton m_btnUse;
        public GButton m_btnQuickUp;

        public static UI_PartnerItemWindow CreateInstance()
        {
            return (UI_PartnerItemWindow)UIPackage.CreateObject("UI_Partner", "PartnerItemWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_itemNumCtrl = GetControllerAt(0);
            m_leftCtrl = GetControllerAt(1);
            m_btnCtrl = GetControllerAt(2);
            m_background = (GButton)GetChildAt(1);
            // Children 2 to 11 are not bound, and the lists and buttons sit at indices 12 to 15,
            // so adding or removing earlier children in the layout shifts these indices.
            m_partnerList = (GList)GetChildAt(12);
            m_itemList = (GList)GetChildAt(13);
            m_btnUse = (GButton)GetChildAt(14);
            m_btnQuickUp = (GButton)GetChildAt(15);
        }
    }
}
