/*
 * Wraps the MysteryMerchantWindow component, binding a background button, the embedded shop view
 * and a remaining-time text at children 1 to 3.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MysteryMerchant
{
    public class UI_MysteryMerchantWindow : GComponent
    {
        public GButton m_bg;
        public UI_MysteryMerchantShopView m_ShopView;
        public GTextField m_remainTime_Text;
        public const string URL = "ui://ueb149s9ez940";

        public static UI_MysteryMerchantWindow CreateInstance()
        {
            return (UI_MysteryMerchantWindow)UIPackage.CreateObject("UI_MysteryMerchant", "MysteryMerchantWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_bg = (GButton)GetChildAt(1);
            // The cast requires UI_MysteryMerchantShopView to be registered for this child's URL
            // before the window is created.
            m_ShopView = (UI_MysteryMerchantShopView)GetChildAt(2);
            m_remainTime_Text = (GTextField)GetChildAt(3);
        }
    }
}
