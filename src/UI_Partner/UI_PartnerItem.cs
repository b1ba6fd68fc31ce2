/*
 * Button wrapper for a partner entry. ConstructFromXML binds a controller at index 1 and five
 * children at indices 1 to 4 and 7. It reads them by position from the layout built by the base
 * call.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_PartnerItem : GButton
    {
        public const string URL = "ui://kxxy0obgmfa21";
        public Controller m_battleState;
        public GTextField m_name;
        public GTextField m_lv;
        public GComponent m_item;
        public GImage  m_redpoint;
        public GTextField m_partberType;


        public static UI_PartnerItem CreateInstance()
        {
            return (UI_PartnerItem)UIPackage.CreateObject("UI_Partner", "PartnerItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_battleState = GetControllerAt(1);
            m_name = (GTextField)GetChildAt(1);
            m_lv = (GTextField)GetChildAt(2);
            m_item = (GComponent)GetChildAt(3);
            m_redpoint = (GImage )GetChildAt(4);
            // Indices 5 and 6 are left unbound, so a layout change before index 7 shifts this
            // lookup.
            m_partberType = (GTextField)GetChildAt(7);
        }
    }
}
