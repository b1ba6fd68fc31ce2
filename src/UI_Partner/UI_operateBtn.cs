/*
 * Button wrapper binding controller 0 and the image at child index 2 in ConstructFromXML; children
 * 0 and 1 are left unbound, and the index must match the layout's child order.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_operateBtn : GButton
    {
        public const string URL = "ui://kxxy0obgkau117";


        public Controller m_select;
        public GImage m_imgSelect;

        public static UI_operateBtn CreateInstance()
        {
            return (UI_operateBtn)UIPackage.CreateObject("UI_Partner", "operateBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_select = GetControllerAt(0);
            m_imgSelect = (GImage)GetChildAt(2);
        }
    }
}
