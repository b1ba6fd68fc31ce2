/*
 * Binds the collectionShopRansomItem component of UI_Shop. CreateInstance builds it through
 * UIPackage, and ConstructFromXML, after the base build, takes controller 0 and children 0 to 5 by
 * position into the fields, which are null until then.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the collectionShopRansomItem component of UI_Shop.
    /// </summary>
    public class UI_collectionShopRansomItem : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_fight;
        public FairyGUI.GComponent m_itemIcon;
        public FairyGUI.Controller m_itemTypeCon;
        public FairyGUI.GTextField m_name;
        public FairyGUI.GButton m_ransomItem;
        public FairyGUI.GButton m_resourceItem;
        public FairyGUI.GTextField m_timeText;
        public const string URL = "ui://u7shq2pan4smu";

        public static UI_collectionShopRansomItem CreateInstance()
        {
            return (UI_collectionShopRansomItem)FairyGUI.UIPackage.CreateObject("UI_Shop", "collectionShopRansomItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Each index must match the child order in the description; a mismatch makes a cast
            // throw InvalidCastException or binds a field to the wrong element.
            m_itemTypeCon = GetControllerAt(0);
            m_fight = (FairyGUI.GTextField)GetChildAt(0);
            m_itemIcon = (FairyGUI.GComponent)GetChildAt(1);
            m_name = (FairyGUI.GTextField)GetChildAt(2);
            m_ransomItem = (FairyGUI.GButton)GetChildAt(3);
            m_resourceItem = (FairyGUI.GButton)GetChildAt(4);
            m_timeText = (FairyGUI.GTextField)GetChildAt(5);
        }
    }
}
