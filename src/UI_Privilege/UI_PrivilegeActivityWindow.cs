/*
 * Typed wrapper for the privilege activity window. It hosts a tag list and seven sub views:
 * showcase, gift selection, two prayer views, monthly card and two privilege shops.
 * ConstructFromXML lets the base class build everything from XML, then caches the m_viewType
 * controller and the children by index.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;
    
    public class UI_PrivilegeActivityWindow : GComponent
    {
        public Controller m_viewType;
        public GGraph m_back;
        public GButton m_Bg;
        public GList m_list_tag;
        public UI_PrivilegeShowView m_month_show;
        public UI_SelectGiftView m_preferentialActivity;
        public UI_BravePrayerView m_com1;
        public UI_ComPrayerView m_com2;
        public UI_MonthlyCardView m_monthlyCardView;
        public UI_PrivilegeShopView m_PrivilegeShopView;
        public UI_PrivilegeGemShopView m_PrivilegeGemShopView;
        public const string URL = "ui://kownytwhuhbu0";
        
        public static UI_PrivilegeActivityWindow CreateInstance()
        {
            return ((UI_PrivilegeActivityWindow)(UIPackage.CreateObject("UI_Privilege", "PrivilegeActivityWindow")));
        }
        
        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);
            this.m_viewType = this.GetControllerAt(0);
            this.m_back = ((GGraph)(this.GetChildAt(0)));
            this.m_Bg = ((GButton)(this.GetChildAt(1)));
            this.m_list_tag = ((GList)(this.GetChildAt(2)));
            // Each of the seven sub view casts succeeds only if UI_PrivilegeBinder.BindAll
            // registered that type before this window was built, because nested children are
            // created through the same object factory.
            this.m_month_show = ((UI_PrivilegeShowView)(this.GetChildAt(3)));
            this.m_preferentialActivity = ((UI_SelectGiftView)(this.GetChildAt(4)));
            this.m_com1 = ((UI_BravePrayerView)(this.GetChildAt(5)));
            this.m_com2 = ((UI_ComPrayerView)(this.GetChildAt(6)));
            this.m_monthlyCardView = ((UI_MonthlyCardView)(this.GetChildAt(7)));
            this.m_PrivilegeShopView = ((UI_PrivilegeShopView)(this.GetChildAt(8)));
            this.m_PrivilegeGemShopView = ((UI_PrivilegeGemShopView)(this.GetChildAt(9)));
        }
    }
}
