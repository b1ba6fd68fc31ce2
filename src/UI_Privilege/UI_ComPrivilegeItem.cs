/*
 * Binds an item's discount controller, background image, four text fields, icon loader,
 * description label and buy button to fields by child index.
 */
namespace UI_Privilege
{
    using FairyGUI;
    using FairyGUI.Utils;

    public class UI_ComPrivilegeItem : GComponent
    {
        public Controller m_isDiscount;
        public GImage m_bg;
        public GTextField m_title;
        public GTextField m_titleTime;
        public GTextField m_time;
        public GLoader m_IconLoader;
        public GLabel m_des;
        public GButton m_btn_buy;
        public GTextField m_pricetitle;
        public GTextField m_pricenumtitle;
        public const string URL = "ui://kownytwhuhbuc";

        public static UI_ComPrivilegeItem CreateInstance()
        {
            return (UI_ComPrivilegeItem)UIPackage.CreateObject("UI_Privilege", "ComPrivilegeItem");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_isDiscount = GetControllerAt(0);
            // Controllers and children are indexed separately, so controller 0 and child 0 here
            // are unrelated lookups.
            m_bg = (GImage)GetChildAt(0);
            m_title = (GTextField)GetChildAt(2);
            m_titleTime = (GTextField)GetChildAt(3);
            m_time = (GTextField)GetChildAt(4);
            m_IconLoader = (GLoader)GetChildAt(5);
            // Children 1, 6 and 9 get no field. Each cast here throws if the child at that index
            // changes type in the package.
            m_des = (GLabel)GetChildAt(7);
            m_btn_buy = (GButton)GetChildAt(8);
            m_pricetitle = (GTextField)GetChildAt(10);
            m_pricenumtitle = (GTextField)GetChildAt(11);
        }
    }
}
