/*
 * Wraps the CounterItem component: a count input between add and delete buttons, plus a title
 * text, bound at children 1 to 4. UI_MysteryMerchantShopView embeds one as m_counter at its index
 * 4.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MysteryMerchant
{
    public class UI_CounterItem : GComponent
    {
        public GTextInput m_count;
        public GTextField m_title;
        public GButton m_addBtn;
        public GButton m_delBtn;
        public const string URL = "ui://ueb149s9ez941";

        public static UI_CounterItem CreateInstance()
        {
            return (UI_CounterItem)UIPackage.CreateObject("UI_MysteryMerchant", "CounterItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_count = (GTextInput)GetChildAt(1);
            m_title = (GTextField)GetChildAt(2);
            m_addBtn = (GButton)GetChildAt(3);
            m_delBtn = (GButton)GetChildAt(4);
        }
    }
}
