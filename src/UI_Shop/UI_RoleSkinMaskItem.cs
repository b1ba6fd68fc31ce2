/*
 * Binds the RoleSkinMaskItem of UI_Shop. It holds a buy button, a model container, a cost icon
 * loader, a price text, a list of info texts and a nickname. It also holds controllers for
 * ownership and quality. FairyGUI builds the item and calls ConstructFromXML, which caches these
 * by index.
 */
namespace UI_Shop
{
    /// <summary>
    /// Binding of the RoleSkinMaskItem component of UI_Shop.
    /// </summary>
    public class UI_RoleSkinMaskItem : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_buybtn;
        public FairyGUI.GComponent m_cnt_model;
        public FairyGUI.GLoader m_costIconLoader;
        public FairyGUI.Controller m_haveOrNot;
        public FairyGUI.GTextField m_price_txt;
        public FairyGUI.Controller m_qualityCon;
        public FairyGUI.GList m_showInfo_text_list;
        public FairyGUI.GTextField m_skinNickname_txt;
        public const string URL = "ui://u7shq2panwjbd";

        public static UI_RoleSkinMaskItem CreateInstance()
        {
            return (UI_RoleSkinMaskItem)FairyGUI.UIPackage.CreateObject("UI_Shop", "RoleSkinMaskItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers come first at indexes 0 and 1; children follow with their own numbering
            // from 0, so the buy button is child 0 despite being the third lookup.
            m_haveOrNot = GetControllerAt(0);
            m_qualityCon = GetControllerAt(1);
            m_buybtn = (FairyGUI.GButton)GetChildAt(0);
            m_cnt_model = (FairyGUI.GComponent)GetChildAt(1);
            m_costIconLoader = (FairyGUI.GLoader)GetChildAt(2);
            m_price_txt = (FairyGUI.GTextField)GetChildAt(3);
            m_showInfo_text_list = (FairyGUI.GList)GetChildAt(4);
            m_skinNickname_txt = (FairyGUI.GTextField)GetChildAt(5);
        }
    }
}
