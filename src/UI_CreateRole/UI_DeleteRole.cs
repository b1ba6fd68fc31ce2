/*
 * Wraps the DeleteRole component: tips and code text fields, OK and cancel buttons and a text
 * input, all bound by child index in ConstructFromXML.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CreateRole
{
    public class UI_DeleteRole : GComponent
    {
        public GTextField m_txt_tips;
        public GTextField m_txt_code;
        public GButton m_btn_ok;
        public GButton m_btn_cancel;
        public GTextInput m_input_text;
        public const string URL = "ui://vs0o8m36qhg234";

        public static UI_DeleteRole CreateInstance()
        {
            return (UI_DeleteRole)UIPackage.CreateObject("UI_CreateRole", "DeleteRole");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The bound indices are 4, 6, 8, 9 and 10; indices 0 to 3, 5 and 7 are not bound.
            m_txt_tips = (GTextField)GetChildAt(4);
            m_txt_code = (GTextField)GetChildAt(6);
            m_btn_ok = (GButton)GetChildAt(8);
            m_btn_cancel = (GButton)GetChildAt(9);
            m_input_text = (GTextInput)GetChildAt(10);
        }
    }
}
