/*
 * Exposes ten children of the LimitActivityGuoQingExchangeView component as public fields: three
 * text fields, three buttons, a text input, two loaders and a list. CreateInstance builds the
 * component from the UI_LimitActivity package, and ConstructFromXML assigns the fields by child
 * index once the children exist.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_LimitActivity
{
    public class UI_LimitActivityGuoQingExchangeView : GComponent
    {
        public GTextField m_txt_time;
        public GButton m_addBtn;
        public GButton m_delBtn;
        public GTextInput m_count;
        public GLoader m_icon1;
        public GLoader m_icon2;
        public GTextField m_price;
        public GTextField m_ownCount;
        public GButton m_buyButton;
        public GList m_shopList;
        public const string URL = "ui://icm5cc7smj9jrbev";

        public static UI_LimitActivityGuoQingExchangeView CreateInstance()
        {
            return (UI_LimitActivityGuoQingExchangeView) UIPackage.CreateObject("UI_LimitActivity",
                "LimitActivityGuoQingExchangeView");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // The indices jump from 4 to 12, so children 5 to 11 are left unbound. Because m_count
            // is a GTextInput, its value is read as text.
            m_txt_time = (GTextField) GetChildAt(4);
            m_addBtn = (GButton) GetChildAt(12);
            m_delBtn = (GButton) GetChildAt(13);
            m_count = (GTextInput) GetChildAt(15);
            m_icon1 = (GLoader) GetChildAt(18);
            m_icon2 = (GLoader) GetChildAt(19);
            m_price = (GTextField) GetChildAt(20);
            m_ownCount = (GTextField) GetChildAt(21);
            m_buyButton = (GButton) GetChildAt(22);
            m_shopList = (GList) GetChildAt(23);
        }
    }
}
