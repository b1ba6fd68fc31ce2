/*
 * Holds two controllers, a select button and two operate buttons, bound by index in
 * ConstructFromXML after the base class builds the children from XML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_PartnerDefaultOP : GComponent
    {
        public const string URL = "ui://kxxy0obgkau115";
        public Controller m_showSelect;
        public Controller m_activite;
        public UI_arraySelectBtn m_btnCommand;
        public UI_operateBtn m_atk;
        public UI_operateBtn m_def;

        public static UI_PartnerDefaultOP CreateInstance()
        {
            return (UI_PartnerDefaultOP)UIPackage.CreateObject("UI_Partner", "PartnerDefaultOP");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_showSelect = GetControllerAt(0);
            m_activite = GetControllerAt(1);
            // Indices 0 and 2 are skipped; children 1, 3 and 4 must be of the registered wrapper
            // types, or these casts throw InvalidCastException.
            m_btnCommand = (UI_arraySelectBtn)GetChildAt(1);
            m_atk = (UI_operateBtn)GetChildAt(3);
            m_def = (UI_operateBtn)GetChildAt(4);
        }
    }
}
