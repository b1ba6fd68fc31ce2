/*
 * Binds the BagView component: ConstructFromXML stores two controllers and twelve children in
 * typed fields by index. Five equipment slots are typed as UI_Public.UI_ItemPublicFrame, and the
 * model holder is left as a plain GComponent. CreateInstance builds it from the UI_Bag package and
 * relies on UI_BagBinder having mapped URL to this class.
 */
namespace UI_Bag
{
    /// <summary>
    /// Binding of the BagView component of UI_Bag.
    /// </summary>
    public class UI_BagView : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_bagFunctionBtn;
        public FairyGUI.GList m_bagList;
        public UI_Public.UI_ItemPublicFrame m_belt;
        public UI_Public.UI_ItemPublicFrame m_clothes;
        public FairyGUI.GButton m_commposeBtn;
        public FairyGUI.GButton m_foodBtn;
        public UI_Public.UI_ItemPublicFrame m_head;
        public FairyGUI.GComponent m_model;
        public UI_Public.UI_ItemPublicFrame m_necklace;
        public FairyGUI.Controller m_pageCtrl;
        public FairyGUI.GButton m_sortOutBtn;
        public FairyGUI.GButton m_storeHouseBtn;
        public UI_Public.UI_ItemPublicFrame m_weapon;
        public FairyGUI.Controller m_equipSelect;
        public const string URL = "ui://5iorjarhnpks6";

        public static UI_BagView CreateInstance()
        {
            return (UI_BagView)FairyGUI.UIPackage.CreateObject("UI_Bag", "BagView");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_pageCtrl = GetControllerAt(0);
            // m_equipSelect is declared last but is controller 1. Declaration order does not
            // matter; only the index passed here must match the package.
            m_equipSelect = GetControllerAt(1);
            m_bagFunctionBtn = (FairyGUI.GButton)GetChildAt(0);
            m_bagList = (FairyGUI.GList)GetChildAt(1);
            // The frame casts need UI_Public.UI_ItemPublicFrame registered for its package item;
            // otherwise they throw when the view is built.
            m_belt = (UI_Public.UI_ItemPublicFrame)GetChildAt(2);
            m_clothes = (UI_Public.UI_ItemPublicFrame)GetChildAt(3);
            m_commposeBtn = (FairyGUI.GButton)GetChildAt(4);
            m_foodBtn = (FairyGUI.GButton)GetChildAt(5);
            m_head = (UI_Public.UI_ItemPublicFrame)GetChildAt(6);
            m_model = (FairyGUI.GComponent)GetChildAt(7);
            m_necklace = (UI_Public.UI_ItemPublicFrame)GetChildAt(8);
            m_sortOutBtn = (FairyGUI.GButton)GetChildAt(9);
            m_storeHouseBtn = (FairyGUI.GButton)GetChildAt(10);
            m_weapon = (UI_Public.UI_ItemPublicFrame)GetChildAt(11);
        }
    }
}
