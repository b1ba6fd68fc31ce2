/// <summary>
/// Binding of the VipLimitShopWindow component of UI_Shop.
/// </summary>
public class UI_VipLimitShopWindow : FairyGUI.GComponent
{
    /// <summary>
    /// The background is cast from the UI_Public package, so UI_Public.UI_ActivityBgView must be
    /// registered for its URL before this window is built.
    /// </summary>
    public UI_Public.UI_ActivityBgView m_bg;
    public FairyGUI.GButton m_buyBtn;
    public FairyGUI.GLoader m_costIcon;
    public FairyGUI.GTextField m_count;
    /// <summary>
    /// Reuses the shop counter; the type is qualified with UI_Shop because this class sits outside
    /// that namespace.
    /// </summary>
    public UI_Shop.UI_Counter m_counter;
    public FairyGUI.Controller m_diamondPage;
    public FairyGUI.GLoader m_hasCostIcon;
    public FairyGUI.Controller m_pageCtrl;
    public FairyGUI.GTextField m_price;
    public FairyGUI.GButton m_rechargeBtn;
    public FairyGUI.GTextField m_shopItemDes;
    public FairyGUI.GList m_shopItemList;
    public FairyGUI.GTextField m_shopItemName;
    public FairyGUI.GButton m_tipsBtn;
    /// <summary>
    /// Cast at child index 12 to UI_Shop.UI_VipLevelBuy, which UI_ShopBinder.BindAll registers, so
    /// the casts here hold only after BindAll has run.
    /// </summary>
    public UI_Shop.UI_VipLevelBuy m_vipLevelBuy;
    public const string URL = "ui://u7shq2pank2a6";

    /// <summary>
    /// Created from the UI_Shop package by name, even though the class is not in the UI_Shop
    /// namespace.
    /// </summary>
    public static UI_VipLimitShopWindow CreateInstance()
    {
        return (UI_VipLimitShopWindow)FairyGUI.UIPackage.CreateObject("UI_Shop", "VipLimitShopWindow");
    }

    public override void ConstructFromXML(FairyGUI.Utils.XML xml)
    {
        base.ConstructFromXML(xml);

        // Two controllers at indexes 0 and 1, then thirteen children at indexes 0 to 12 in
        // declaration order.
        m_diamondPage = GetControllerAt(0);
        m_pageCtrl = GetControllerAt(1);
        m_bg = (UI_Public.UI_ActivityBgView)GetChildAt(0);
        m_buyBtn = (FairyGUI.GButton)GetChildAt(1);
        m_costIcon = (FairyGUI.GLoader)GetChildAt(2);
        m_count = (FairyGUI.GTextField)GetChildAt(3);
        m_counter = (UI_Shop.UI_Counter)GetChildAt(4);
        m_hasCostIcon = (FairyGUI.GLoader)GetChildAt(5);
        m_price = (FairyGUI.GTextField)GetChildAt(6);
        m_rechargeBtn = (FairyGUI.GButton)GetChildAt(7);
        m_shopItemDes = (FairyGUI.GTextField)GetChildAt(8);
        m_shopItemList = (FairyGUI.GList)GetChildAt(9);
        m_shopItemName = (FairyGUI.GTextField)GetChildAt(10);
        m_tipsBtn = (FairyGUI.GButton)GetChildAt(11);
        m_vipLevelBuy = (UI_Shop.UI_VipLevelBuy)GetChildAt(12);
    }
}
