/*
 * Button wrapper whose only binding is the text field at child 0. It is exposed as m_name so
 * callers can set the heading text.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_attriTitleButton : GButton
    {
        public GTextField m_name;
        public const string URL = "ui://qqe8rdvlumic5j";

        public static UI_attriTitleButton CreateInstance()
        {
            return (UI_attriTitleButton)UIPackage.CreateObject("UI_RoleAttributes", "attriTitleButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_name = (GTextField)GetChildAt(0);
        }
    }
}
