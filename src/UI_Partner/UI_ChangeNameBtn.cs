/*
 * Button wrapper whose only bound child is the loader at index 0, fetched in ConstructFromXML
 * after base construction; CreateInstance casts the package object to this type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_ChangeNameBtn : GButton
    {
        public const string URL = "ui://kxxy0obgdpooh";

        public GLoader m_btnChange;

        public static UI_ChangeNameBtn CreateInstance()
        {
            return (UI_ChangeNameBtn)UIPackage.CreateObject("UI_Partner", "ChangeNameBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_btnChange = (GLoader)GetChildAt(0);
        }
    }
}
