/*
 * Button wrapper that binds its loader at child index 0 in ConstructFromXML after base
 * construction; CreateInstance returns the package object cast to this type.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_PartnerPosBtn : GButton
    {
        public const string URL = "ui://kxxy0obgdpooe";

        public GLoader m_btnPos;

        public static UI_PartnerPosBtn CreateInstance()
        {
            return (UI_PartnerPosBtn)UIPackage.CreateObject("UI_Partner", "PartnerPosBtn");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_btnPos = (GLoader)GetChildAt(0);
        }
    }
}
