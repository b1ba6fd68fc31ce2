/*
 * Button wrapper for one attribute row. It exposes the name and value text fields at children 1
 * and 2 so callers can set both per row, while child 0 stays unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_attriButton : GButton
    {
        public GTextField m_attriName;
        public GTextField m_attriValue;
        public const string URL = "ui://qqe8rdvlumic5i";

        public static UI_attriButton CreateInstance()
        {
            return (UI_attriButton)UIPackage.CreateObject("UI_RoleAttributes", "attriButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_attriName = (GTextField)GetChildAt(1);
            m_attriValue = (GTextField)GetChildAt(2);
        }
    }
}
