/*
 * Component for a selectable partner entry with a select controller, a button, two text fields and
 * a select image, each fetched by position in ConstructFromXML once base construction has built
 * the children.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_PartnerItemComp : GComponent
    {
        public const string URL = "ui://kxxy0obgo4fb10";

        public Controller m_selectCtrl;
        public GButton m_item;
        public GTextField m_txtName;
        public GTextField m_txtDesc;
        public GImage m_select;

        public static UI_PartnerItemComp CreateInstance()
        {
            return (UI_PartnerItemComp)UIPackage.CreateObject("UI_Partner", "PartnerItemComp");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_selectCtrl = GetControllerAt(0);
            // Child 0 is not bound; binding starts at index 1.
            m_item = (GButton)GetChildAt(1);
            m_txtName = (GTextField)GetChildAt(2);
            m_txtDesc = (GTextField)GetChildAt(3);
            m_select = (GImage)GetChildAt(4);
        }
    }
}
