/*
 * Button wrapper for one recharge entry. It exposes a price-type controller, the price, reward,
 * score and secondary price texts, and an icon loader, so the caller can fill each entry.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Recharge
{
    public class UI_ComDiamondItem : GButton
    {
        public Controller m_ctrl_price_type;
        public GTextField m_txt_price;
        public GTextField m_txt_reward;
        public GTextField m_txt_score;
        public GLoader m_icon_cion;
        public GTextField m_txt_price_tk;
        public const string URL = "ui://gc4555gvctsdi";

        public static UI_ComDiamondItem CreateInstance()
        {
            return (UI_ComDiamondItem)UIPackage.CreateObject("UI_Recharge", "ComDiamondItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_price_type = GetControllerAt(0);
            // Children 0 to 3 and 6 are not bound, and these indices must follow the layout's
            // child order.
            m_txt_price = (GTextField)GetChildAt(4);
            m_txt_reward = (GTextField)GetChildAt(5);
            m_txt_score = (GTextField)GetChildAt(7);
            m_icon_cion = (GLoader)GetChildAt(8);
            m_txt_price_tk = (GTextField)GetChildAt(9);
        }
    }
}
