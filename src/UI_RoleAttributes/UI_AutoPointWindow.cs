/*
 * Binds the AutoPointWindow component: one controller and 17 children. These are four numbered
 * buttons, the clear, close, start and tips buttons, four left/right stat button pairs and a
 * UI_CntInfo child at index 16. All are read by position once the base constructor has built the
 * component.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the AutoPointWindow component of UI_RoleAttributes.
    /// </summary>
    public class UI_AutoPointWindow : FairyGUI.GComponent
    {
        /// <summary>
        /// m_btn1 to m_btn4 occupy indices 0 to 3. The stat pairs are split by m_btn_start at 8 and
        /// m_btn_tips at 13, so dex sits at 6 and 7, str at 9 and 10, tgh at 11 and 12, and vit at
        /// 14 and 15.
        /// </summary>
        public FairyGUI.GButton m_btn1;
        public FairyGUI.GButton m_btn2;
        public FairyGUI.GButton m_btn3;
        public FairyGUI.GButton m_btn4;
        public FairyGUI.GButton m_btn_clear;
        public FairyGUI.GButton m_btn_close;
        public FairyGUI.GButton m_btn_dex_l;
        public FairyGUI.GButton m_btn_dex_r;
        public FairyGUI.GButton m_btn_start;
        public FairyGUI.GButton m_btn_str_l;
        public FairyGUI.GButton m_btn_str_r;
        public FairyGUI.GButton m_btn_tgh_l;
        public FairyGUI.GButton m_btn_tgh_r;
        public FairyGUI.GButton m_btn_tips;
        public FairyGUI.GButton m_btn_vit_l;
        public FairyGUI.GButton m_btn_vit_r;
        /// <summary>
        /// Cast to UI_CntInfo from this namespace; child 16 must be of that type.
        /// </summary>
        public UI_CntInfo m_cnt_info;
        public FairyGUI.Controller m_ctrl_selected;
        public const string URL = "ui://qqe8rdvlheo440";

        public static UI_AutoPointWindow CreateInstance()
        {
            return (UI_AutoPointWindow)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "AutoPointWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // m_ctrl_selected is declared after the buttons but read first, since controllers are
            // fetched from a separate list.
            m_ctrl_selected = GetControllerAt(0);
            m_btn1 = (FairyGUI.GButton)GetChildAt(0);
            m_btn2 = (FairyGUI.GButton)GetChildAt(1);
            m_btn3 = (FairyGUI.GButton)GetChildAt(2);
            m_btn4 = (FairyGUI.GButton)GetChildAt(3);
            m_btn_clear = (FairyGUI.GButton)GetChildAt(4);
            m_btn_close = (FairyGUI.GButton)GetChildAt(5);
            m_btn_dex_l = (FairyGUI.GButton)GetChildAt(6);
            m_btn_dex_r = (FairyGUI.GButton)GetChildAt(7);
            m_btn_start = (FairyGUI.GButton)GetChildAt(8);
            m_btn_str_l = (FairyGUI.GButton)GetChildAt(9);
            m_btn_str_r = (FairyGUI.GButton)GetChildAt(10);
            m_btn_tgh_l = (FairyGUI.GButton)GetChildAt(11);
            m_btn_tgh_r = (FairyGUI.GButton)GetChildAt(12);
            m_btn_tips = (FairyGUI.GButton)GetChildAt(13);
            m_btn_vit_l = (FairyGUI.GButton)GetChildAt(14);
            m_btn_vit_r = (FairyGUI.GButton)GetChildAt(15);
            m_cnt_info = (UI_CntInfo)GetChildAt(16);
        }
    }
}
