/*
 * Button wrapper that exposes a nested button at child 0 and an attribute name text at child 1.
 * Callers can style the inner button and the label separately.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_attriTotalButton : GButton
    {
        public GButton m_itemPublic;
        public GTextField m_attriName;
        public const string URL = "ui://qqe8rdvlumic5f";

        public static UI_attriTotalButton CreateInstance()
        {
            return (UI_attriTotalButton)UIPackage.CreateObject("UI_RoleAttributes", "attriTotalButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_itemPublic = (GButton)GetChildAt(0);
            m_attriName = (GTextField)GetChildAt(1);
        }
    }
}
