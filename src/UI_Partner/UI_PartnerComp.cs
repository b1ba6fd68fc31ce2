/*
 * Pairs a partner item with an experience bar and text; ConstructFromXML fetches them by child
 * index, and the index 0 cast to UI_PartnerItem works only if that type's URL is registered first.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Partner
{
    public class UI_PartnerComp : GComponent
    {
        public const string URL = "ui://kxxy0obgo4fby";
        public UI_PartnerItem m_partner;
        public GProgressBar m_expBar;
        public GTextField m_txtExp;

        public static UI_PartnerComp CreateInstance()
        {
            return (UI_PartnerComp)UIPackage.CreateObject("UI_Partner", "PartnerComp");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            m_partner = (UI_PartnerItem)GetChildAt(0);
            m_expBar = (GProgressBar)GetChildAt(1);
            m_txtExp = (GTextField)GetChildAt(2);
        }
    }
}
