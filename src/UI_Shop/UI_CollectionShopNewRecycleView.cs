/*
 * Binds the recycle page of the collection shop, which holds an equipment side and a pet side.
 * Each side has a list, price texts, an all-price button and a recycle button. It also binds a
 * promote button, a required-item list and three controllers for selection, ownership and recycle
 * type. FairyGUI calls ConstructFromXML once the object is built, and the override caches every
 * element by index.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the CollectionShopNewRecycleView component of UI_Shop.
    /// </summary>
    public class UI_CollectionShopNewRecycleView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_equipAllPrice;
        /// <summary>
        /// The cast at child index 1 needs UI_collectionShopEquipDetaView registered for its
        /// package URL; UI_ShopBinder.BindAll does this, otherwise the child is a plain component
        /// and the cast throws.
        /// </summary>
        public UI_collectionShopEquipDetaView m_equipDetails;
        public FairyGUI.GList m_equipList;
        public FairyGUI.GTextField m_equipPrice;
        public FairyGUI.GTextField m_equipPriceAdd;
        public FairyGUI.GButton m_equipRecycleButton;
        public FairyGUI.GButton m_goPromoteButton;
        public FairyGUI.Controller m_isSelectCon;
        public FairyGUI.Controller m_isownCon;
        public FairyGUI.GButton m_petAllPrice;
        public FairyGUI.GList m_petList;
        public FairyGUI.GComponent m_petModel;
        public FairyGUI.GTextField m_petName;
        public FairyGUI.GTextField m_petPrice;
        public FairyGUI.GTextField m_petPriceAdd;
        public FairyGUI.GTextField m_petPriceAddTwo;
        public FairyGUI.GButton m_petRecycleButton;
        public FairyGUI.Controller m_recycleType;
        public FairyGUI.GList m_requireItemList;
        public const string URL = "ui://u7shq2pan1cbd";

        public static UI_CollectionShopNewRecycleView CreateInstance()
        {
            return (UI_CollectionShopNewRecycleView)FairyGUI.UIPackage.CreateObject("UI_Shop", "CollectionShopNewRecycleView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers take indexes 0 to 2, counted apart from the sixteen children at indexes
            // 0 to 15, so adding either kind shifts only its own sequence.
            m_isSelectCon = GetControllerAt(0);
            m_isownCon = GetControllerAt(1);
            m_recycleType = GetControllerAt(2);
            m_equipAllPrice = (FairyGUI.GButton)GetChildAt(0);
            m_equipDetails = (UI_collectionShopEquipDetaView)GetChildAt(1);
            m_equipList = (FairyGUI.GList)GetChildAt(2);
            m_equipPrice = (FairyGUI.GTextField)GetChildAt(3);
            m_equipPriceAdd = (FairyGUI.GTextField)GetChildAt(4);
            m_equipRecycleButton = (FairyGUI.GButton)GetChildAt(5);
            m_goPromoteButton = (FairyGUI.GButton)GetChildAt(6);
            m_petAllPrice = (FairyGUI.GButton)GetChildAt(7);
            m_petList = (FairyGUI.GList)GetChildAt(8);
            // The pet model slot is bound only as a plain component, so whatever is placed in it
            // is not typed here.
            m_petModel = (FairyGUI.GComponent)GetChildAt(9);
            m_petName = (FairyGUI.GTextField)GetChildAt(10);
            m_petPrice = (FairyGUI.GTextField)GetChildAt(11);
            m_petPriceAdd = (FairyGUI.GTextField)GetChildAt(12);
            m_petPriceAddTwo = (FairyGUI.GTextField)GetChildAt(13);
            m_petRecycleButton = (FairyGUI.GButton)GetChildAt(14);
            m_requireItemList = (FairyGUI.GList)GetChildAt(15);
        }
    }
}
