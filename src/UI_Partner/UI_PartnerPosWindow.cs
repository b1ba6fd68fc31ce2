/*
 * Window with a close button and five position components, all fetched by child index in
 * ConstructFromXML after base construction; each position cast needs UI_partnerPosComp registered
 * first.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_PartnerPosWindow : GComponent
    {
        public const string URL = "ui://kxxy0obgdpooi";
        public GButton m_closeButton;
        public UI_partnerPosComp m_partnerModel_4;
        public UI_partnerPosComp m_partnerModel_2;
        public UI_partnerPosComp m_partnerModel_0;
        public UI_partnerPosComp m_partnerModel_1;
        public UI_partnerPosComp m_partnerModel_3;

        public static UI_PartnerPosWindow CreateInstance()
        {
            return (UI_PartnerPosWindow)UIPackage.CreateObject("UI_Partner", "PartnerPosWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_closeButton = (GButton)GetChildAt(2);
            // Field suffixes do not follow child order: indices 6 to 10 hold models 4, 2, 0, 1 and
            // 3, so iterating by suffix visits the children in a different order than the layout.
            m_partnerModel_4 = (UI_partnerPosComp)GetChildAt(6);
            m_partnerModel_2 = (UI_partnerPosComp)GetChildAt(7);
            m_partnerModel_0 = (UI_partnerPosComp)GetChildAt(8);
            m_partnerModel_1 = (UI_partnerPosComp)GetChildAt(9);
            m_partnerModel_3 = (UI_partnerPosComp)GetChildAt(10);
        }
    }
}
