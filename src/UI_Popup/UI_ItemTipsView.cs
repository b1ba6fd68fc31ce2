/*
 * Typed wrapper for the item tips panel in UI_Popup. After the base class builds it from XML,
 * ConstructFromXML caches three controllers, the two button lists with their groups and
 * backgrounds, and two item detail views: one for the current item and one for the original item.
 */
namespace UI_Popup
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_ItemTipsView : GComponent
    {
        public Controller m_isShowOrigina;
        public Controller m_isShowUse;
        public Controller m_isShowGetWay;
        public GImage m_bg3;
        public GList m_getBtnList;
        public GGroup m_getPath;
        public GImage m_bg4;
        public GList m_btnList;
        public GGroup m_operate;
        public UI_itemDetailsView m_nowItemTips;
        public UI_itemDetailsView m_originalItemTips;
        public const string URL = "ui://ipdp1w81ja7o1";
        
        public static UI_ItemTipsView CreateInstance()
        {
            return ((UI_ItemTipsView)(UIPackage.CreateObject("UI_Popup", "ItemTipsView")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_isShowOrigina = this.GetControllerAt(0);
            this.m_isShowUse = this.GetControllerAt(1);
            this.m_isShowGetWay = this.GetControllerAt(2);
            this.m_bg3 = ((GImage)(this.GetChildAt(0)));
            // Indexes 1 and 2 are not exposed.
            this.m_getBtnList = ((GList)(this.GetChildAt(3)));
            this.m_getPath = ((GGroup)(this.GetChildAt(4)));
            this.m_bg4 = ((GImage)(this.GetChildAt(5)));
            this.m_btnList = ((GList)(this.GetChildAt(6)));
            this.m_operate = ((GGroup)(this.GetChildAt(7)));
            // These two casts succeed only if the child was built as UI_itemDetailsView. That
            // requires UI_PopupBinder.BindAll to have registered its URL before this view is
            // created.
            this.m_nowItemTips = ((UI_itemDetailsView)(this.GetChildAt(8)));
            this.m_originalItemTips = ((UI_itemDetailsView)(this.GetChildAt(9)));
        }
    }
}
