/*
 * Button wrapper whose only binding is the image at child 3, m_redPoint, which callers show or
 * hide. UI_RoleWindow casts three of its children to this type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_roleGeneralButton : GButton
    {
        public GImage m_redPoint;
        public const string URL = "ui://qqe8rdvlfhoyn";

        public static UI_roleGeneralButton CreateInstance()
        {
            return (UI_roleGeneralButton)UIPackage.CreateObject("UI_RoleAttributes", "roleGeneralButton");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_redPoint = (GImage)GetChildAt(3);
        }
    }
}
