/*
 * Binds the AddPointPlanWindow component: one controller, a background component, four left/right
 * button pairs, a list, a confirm button and six text fields, read from children 0 to 16. The
 * indices follow the field names in alphabetical order, so inserting a child in the package shifts
 * every later index.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the AddPointPlanWindow component of UI_RoleAttributes.
    /// </summary>
    public class UI_AddPointPlanWindow : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_bg;
        /// <summary>
        /// Each of dex, str, tgh and vit has an _l and _r button at consecutive indices, from 1 and
        /// 2 through 7 and 8.
        /// </summary>
        public FairyGUI.GButton m_btn_dex_l;
        public FairyGUI.GButton m_btn_dex_r;
        public FairyGUI.GButton m_btn_str_l;
        public FairyGUI.GButton m_btn_str_r;
        public FairyGUI.GButton m_btn_tgh_l;
        public FairyGUI.GButton m_btn_tgh_r;
        public FairyGUI.GButton m_btn_vit_l;
        public FairyGUI.GButton m_btn_vit_r;
        public FairyGUI.Controller m_ctrl_state;
        public FairyGUI.GList m_list_desc;
        public FairyGUI.GButton m_sureButton;
        public FairyGUI.GTextField m_txt_desc;
        /// <summary>
        /// The four stat text fields sit at 12 and 14 to 16, with m_txt_point at 13 between them,
        /// so they are not one contiguous block.
        /// </summary>
        public FairyGUI.GTextField m_txt_dex;
        public FairyGUI.GTextField m_txt_point;
        public FairyGUI.GTextField m_txt_str;
        public FairyGUI.GTextField m_txt_tgh;
        public FairyGUI.GTextField m_txt_vit;
        public const string URL = "ui://qqe8rdvlm68gbab";

        public static UI_AddPointPlanWindow CreateInstance()
        {
            return (UI_AddPointPlanWindow)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "AddPointPlanWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller 0 is the only controller; its pages are defined in the package item
            // alone.
            m_ctrl_state = GetControllerAt(0);
            m_bg = (FairyGUI.GComponent)GetChildAt(0);
            m_btn_dex_l = (FairyGUI.GButton)GetChildAt(1);
            m_btn_dex_r = (FairyGUI.GButton)GetChildAt(2);
            m_btn_str_l = (FairyGUI.GButton)GetChildAt(3);
            m_btn_str_r = (FairyGUI.GButton)GetChildAt(4);
            m_btn_tgh_l = (FairyGUI.GButton)GetChildAt(5);
            m_btn_tgh_r = (FairyGUI.GButton)GetChildAt(6);
            m_btn_vit_l = (FairyGUI.GButton)GetChildAt(7);
            m_btn_vit_r = (FairyGUI.GButton)GetChildAt(8);
            m_list_desc = (FairyGUI.GList)GetChildAt(9);
            m_sureButton = (FairyGUI.GButton)GetChildAt(10);
            m_txt_desc = (FairyGUI.GTextField)GetChildAt(11);
            m_txt_dex = (FairyGUI.GTextField)GetChildAt(12);
            m_txt_point = (FairyGUI.GTextField)GetChildAt(13);
            m_txt_str = (FairyGUI.GTextField)GetChildAt(14);
            m_txt_tgh = (FairyGUI.GTextField)GetChildAt(15);
            m_txt_vit = (FairyGUI.GTextField)GetChildAt(16);
        }
    }
}
