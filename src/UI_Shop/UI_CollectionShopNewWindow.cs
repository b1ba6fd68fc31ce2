/*
 * Binds the CollectionShopNewWindow of UI_Shop, the container for three page views: ransom,
 * recycle and purchase. It adds a tag button list, a tips button and a purchase confirmation with
 * name, power text, item and yes/no buttons. A page-type controller and a controller for showing
 * the confirmation sit alongside. The nested pages arrive already typed, because FairyGUI builds
 * each child with its registered class and runs its own ConstructFromXML first.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the CollectionShopNewWindow component of UI_Shop.
    /// </summary>
    public class UI_CollectionShopNewWindow : FairyGUI.GComponent
    {
        public UI_CollectionShopNewRanSomView m_CollectionShopNewRanSomView;
        public UI_CollectionShopNewRecycleView m_CollectionShopNewRecycleView;
        public UI_CollectionShopNewView m_CollectionShopNewView;
        public FairyGUI.GComponent m_bg;
        public FairyGUI.GTextField m_buyFight;
        public FairyGUI.GComponent m_buyItem;
        public FairyGUI.GTextField m_buyName;
        public FairyGUI.GButton m_buyNo;
        public FairyGUI.GButton m_buyOK;
        public FairyGUI.Controller m_isShowBuyViewCon;
        public FairyGUI.Controller m_pageType;
        public FairyGUI.GList m_tagButtonList;
        public FairyGUI.GButton m_tipsButton;
        public const string URL = "ui://u7shq2panehv0";

        public static UI_CollectionShopNewWindow CreateInstance()
        {
            return (UI_CollectionShopNewWindow)FairyGUI.UIPackage.CreateObject("UI_Shop", "CollectionShopNewWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 shows or hides the purchase confirmation and controller 1 selects the
            // page, judged by their names.
            m_isShowBuyViewCon = GetControllerAt(0);
            m_pageType = GetControllerAt(1);
            // The three page casts at child indexes 0 to 2 succeed only if each page class was
            // registered for its URL before this window was created.
            m_CollectionShopNewRanSomView = (UI_CollectionShopNewRanSomView)GetChildAt(0);
            m_CollectionShopNewRecycleView = (UI_CollectionShopNewRecycleView)GetChildAt(1);
            m_CollectionShopNewView = (UI_CollectionShopNewView)GetChildAt(2);
            m_bg = (FairyGUI.GComponent)GetChildAt(3);
            m_buyFight = (FairyGUI.GTextField)GetChildAt(4);
            m_buyItem = (FairyGUI.GComponent)GetChildAt(5);
            m_buyName = (FairyGUI.GTextField)GetChildAt(6);
            m_buyNo = (FairyGUI.GButton)GetChildAt(7);
            m_buyOK = (FairyGUI.GButton)GetChildAt(8);
            m_tagButtonList = (FairyGUI.GList)GetChildAt(9);
            m_tipsButton = (FairyGUI.GButton)GetChildAt(10);
        }
    }
}
