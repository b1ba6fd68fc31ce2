/*
 * Binds a nested button, two text fields and an icon loader of a shop entry button in the
 * UI_LimitActivity package. Each is fetched by fixed child index.
 */
namespace UI_LimitActivity
{
    public class UI_gemShopItem : FairyGUI.GButton
    {
        public FairyGUI.GButton m_item;
        public FairyGUI.GTextField m_name;
        public FairyGUI.GTextField m_itemCount;
        public FairyGUI.GLoader m_itemIcon;
        public const string URL = "ui://icm5cc7st19rrbcj";

        public static UI_gemShopItem CreateInstance() 
        {
            return (UI_gemShopItem)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "gemShopItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // m_item is a second GButton placed inside this button, at child 1.
            m_item = (FairyGUI.GButton)GetChildAt(1);
            m_name = (FairyGUI.GTextField)GetChildAt(2);
            // The count text is child 4 and the icon child 5, so child 3 has no field.
            m_itemCount = (FairyGUI.GTextField)GetChildAt(4);
            m_itemIcon = (FairyGUI.GLoader)GetChildAt(5);
        }
    }
}
