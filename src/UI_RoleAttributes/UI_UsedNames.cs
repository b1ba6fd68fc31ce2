/*
 * Popup wrapper that exposes its close button at child 3 and a name item component at child 13.
 * The children in between are left unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_RoleAttributes
{
    public class UI_UsedNames : GComponent
    {
        public GButton m_btn_close;
        public GComponent m_item_usedname;
        public const string URL = "ui://qqe8rdvlfhoy2g";

        public static UI_UsedNames CreateInstance()
        {
            return (UI_UsedNames)UIPackage.CreateObject("UI_RoleAttributes", "UsedNames");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_btn_close = (GButton)GetChildAt(3);
            m_item_usedname = (GComponent)GetChildAt(13);
        }
    }
}
