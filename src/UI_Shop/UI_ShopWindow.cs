/*
 * Binds the main ShopWindow of UI_Shop. It holds a page button list, a page controller, a
 * diamond-page controller, a limited-time controller and a remaining-time text. It also has an
 * item list with name, rich description, price, cost icons and a quantity counter, a buy button
 * and a tips button. Nested mask lists cover pets, role masks and role auras, with grade and aura
 * selector lists. Child classes must be registered before this window is created so the typed
 * casts hold.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the ShopWindow component of UI_Shop.
    /// </summary>
    public class UI_ShopWindow : FairyGUI.GComponent
    {
        public UI_Public.UI_ActivityBgView m_bg;
        public FairyGUI.GButton m_buyBtn;
        public FairyGUI.GLoader m_costIcon;
        public FairyGUI.GTextField m_count;
        public UI_Counter m_counter;
        public FairyGUI.Controller m_diamondPage;
        public FairyGUI.GLoader m_hasCostIcon;
        public FairyGUI.Controller m_limitTimeCtrl;
        public FairyGUI.GList m_pageBtnList;
        public FairyGUI.Controller m_pageCtrl;
        public UI_PetSkinMaskList m_petShopMaskCom;
        public FairyGUI.GTextField m_price;
        public UI_RoleSkinMaskList m_roleShopAuraCom;
        public FairyGUI.GList m_roleShopAuraSelectListBtn;
        public FairyGUI.GList m_roleShopGradeSelectListBtn;
        public UI_RoleSkinMaskList m_roleShopMaskCom;
        public FairyGUI.GRichTextField m_shopItemDes;
        public FairyGUI.GList m_shopItemList2;
        public FairyGUI.GTextField m_shopItemName;
        public FairyGUI.GButton m_tipsBtn;
        public FairyGUI.GTextField m_txtLeftTime;
        public const string URL = "ui://u7shq2pan7k3y";

        public static UI_ShopWindow CreateInstance()
        {
            return (UI_ShopWindow)FairyGUI.UIPackage.CreateObject("UI_Shop", "ShopWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_diamondPage = GetControllerAt(0);
            m_limitTimeCtrl = GetControllerAt(1);
            m_pageCtrl = GetControllerAt(2);
            // The background comes from the UI_Public package and needs
            // UI_Public.UI_ActivityBgView registered for its URL, which UI_ShopBinder.BindAll does
            // not do.
            m_bg = (UI_Public.UI_ActivityBgView)GetChildAt(0);
            m_buyBtn = (FairyGUI.GButton)GetChildAt(1);
            m_costIcon = (FairyGUI.GLoader)GetChildAt(2);
            m_count = (FairyGUI.GTextField)GetChildAt(3);
            m_counter = (UI_Counter)GetChildAt(4);
            m_hasCostIcon = (FairyGUI.GLoader)GetChildAt(5);
            m_pageBtnList = (FairyGUI.GList)GetChildAt(6);
            // Indexes 7, 9 and 12 are mask list components; two of them share the
            // UI_RoleSkinMaskList type, so the cast cannot catch a swap between the aura and mask
            // slots.
            m_petShopMaskCom = (UI_PetSkinMaskList)GetChildAt(7);
            m_price = (FairyGUI.GTextField)GetChildAt(8);
            m_roleShopAuraCom = (UI_RoleSkinMaskList)GetChildAt(9);
            m_roleShopAuraSelectListBtn = (FairyGUI.GList)GetChildAt(10);
            m_roleShopGradeSelectListBtn = (FairyGUI.GList)GetChildAt(11);
            m_roleShopMaskCom = (UI_RoleSkinMaskList)GetChildAt(12);
            // The description is a rich text field here, unlike the plain text description in the
            // other shop views, so the cast at index 13 needs a rich text child.
            m_shopItemDes = (FairyGUI.GRichTextField)GetChildAt(13);
            m_shopItemList2 = (FairyGUI.GList)GetChildAt(14);
            m_shopItemName = (FairyGUI.GTextField)GetChildAt(15);
            m_tipsBtn = (FairyGUI.GButton)GetChildAt(16);
            m_txtLeftTime = (FairyGUI.GTextField)GetChildAt(17);
        }
    }
}
