/*
 * Shop entry button that binds a name text, an icon loader, a price text and a nested item button,
 * so one list cell carries its own button plus an inner one. Child indexes 0 and 2 are not bound.
 */
namespace UI_LuckCard
{
    public class UI_ShopItem : FairyGUI.GButton
    {
        public FairyGUI.GTextField m_name;
        public FairyGUI.GLoader m_conIcon;
        public FairyGUI.GTextField m_price;
        public FairyGUI.GButton m_item;
        public const string URL = "ui://8zj8s8drrx6jy";

        public static UI_ShopItem CreateInstance()
        {
            return (UI_ShopItem)FairyGUI.UIPackage.CreateObject("UI_LuckCard", "ShopItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_name = (FairyGUI.GTextField)GetChildAt(1);
            m_conIcon = (FairyGUI.GLoader)GetChildAt(3);
            m_price = (FairyGUI.GTextField)GetChildAt(4);
            m_item = (FairyGUI.GButton)GetChildAt(5);
        }
    }
}
