/*
 * Button wrapper exposing controller 0 and the image at child index 1, both bound in
 * ConstructFromXML once the base class has built them; child 0 is left unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_arraySelectBtn : GButton
    {
        public const string URL = "ui://kxxy0obgkau116";


        public Controller m_arrayState;
        public GImage m_array;

        public static UI_arraySelectBtn CreateInstance()
        {
            return (UI_arraySelectBtn)UIPackage.CreateObject("UI_Partner", "arraySelectBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_arrayState = GetControllerAt(0);
            m_array = (GImage)GetChildAt(1);
        }
    }
}
