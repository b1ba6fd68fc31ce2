/*
 * Binds the AddPointWindow component: one controller and 29 children read from indices 0 to 28.
 * These cover four left/right button pairs, four UI_Public.UI_AttriAdiModuleCanInput entries with
 * their tip fields, and several action buttons. As in the plan window, the indices follow the
 * field names alphabetically, so inserting a child in the package shifts every later index.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the AddPointWindow component of UI_RoleAttributes.
    /// </summary>
    public class UI_AddPointWindow : FairyGUI.GComponent
    {
        /// <summary>
        /// m_SelectedButton sorts first, at index 0, because its capital S comes before the
        /// lowercase names in ordinal order.
        /// </summary>
        public FairyGUI.GButton m_SelectedButton;
        public FairyGUI.GButton m_autoButton;
        public FairyGUI.GTextField m_autoText;
        public FairyGUI.GComponent m_bg;
        /// <summary>
        /// The dex, str, tgh and vit button pairs are not adjacent: m_btn_reset at 6 splits dex (4
        /// and 5) from str (7 and 8), then tgh takes 9 and 10 and vit 11 and 12.
        /// </summary>
        public FairyGUI.GButton m_btn_dex_l;
        public FairyGUI.GButton m_btn_dex_r;
        public FairyGUI.GButton m_btn_reset;
        public FairyGUI.GButton m_btn_str_l;
        public FairyGUI.GButton m_btn_str_r;
        public FairyGUI.GButton m_btn_tgh_l;
        public FairyGUI.GButton m_btn_tgh_r;
        public FairyGUI.GButton m_btn_vit_l;
        public FairyGUI.GButton m_btn_vit_r;
        public FairyGUI.Controller m_ctrl_has;
        public FairyGUI.GButton m_planButton;
        public FairyGUI.GButton m_sureButton;
        /// <summary>
        /// m_txt_attack, m_txt_def, m_txt_hp and m_txt_quick are GButton children despite the txt
        /// prefix, so callers set their text through the button's title rather than through a
        /// GTextField.
        /// </summary>
        public FairyGUI.GButton m_txt_attack;
        public FairyGUI.GButton m_txt_def;
        /// <summary>
        /// Children 17, 23, 25 and 27 must be UI_Public.UI_AttriAdiModuleCanInput in the package,
        /// or their casts throw.
        /// </summary>
        public UI_Public.UI_AttriAdiModuleCanInput m_txt_dex;
        /// <summary>
        /// Each stat's tips field sits directly after its entry, at 18, 24, 26 and 28.
        /// </summary>
        public FairyGUI.GTextField m_txt_dex_tips;
        public FairyGUI.GButton m_txt_hp;
        public FairyGUI.GTextField m_txt_name;
        public FairyGUI.GTextField m_txt_point;
        public FairyGUI.GButton m_txt_quick;
        public UI_Public.UI_AttriAdiModuleCanInput m_txt_str;
        public FairyGUI.GTextField m_txt_str_tips;
        public UI_Public.UI_AttriAdiModuleCanInput m_txt_tgh;
        public FairyGUI.GTextField m_txt_tgh_tips;
        public UI_Public.UI_AttriAdiModuleCanInput m_txt_vit;
        public FairyGUI.GTextField m_txt_vit_tips;
        public const string URL = "ui://qqe8rdvlm68gba7";

        public static UI_AddPointWindow CreateInstance()
        {
            return (UI_AddPointWindow)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "AddPointWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // m_ctrl_has is the only controller, read from its own index list separately from the
            // children.
            m_ctrl_has = GetControllerAt(0);
            m_SelectedButton = (FairyGUI.GButton)GetChildAt(0);
            m_autoButton = (FairyGUI.GButton)GetChildAt(1);
            m_autoText = (FairyGUI.GTextField)GetChildAt(2);
            m_bg = (FairyGUI.GComponent)GetChildAt(3);
            m_btn_dex_l = (FairyGUI.GButton)GetChildAt(4);
            m_btn_dex_r = (FairyGUI.GButton)GetChildAt(5);
            m_btn_reset = (FairyGUI.GButton)GetChildAt(6);
            m_btn_str_l = (FairyGUI.GButton)GetChildAt(7);
            m_btn_str_r = (FairyGUI.GButton)GetChildAt(8);
            m_btn_tgh_l = (FairyGUI.GButton)GetChildAt(9);
            m_btn_tgh_r = (FairyGUI.GButton)GetChildAt(10);
            m_btn_vit_l = (FairyGUI.GButton)GetChildAt(11);
            m_btn_vit_r = (FairyGUI.GButton)GetChildAt(12);
            m_planButton = (FairyGUI.GButton)GetChildAt(13);
            m_sureButton = (FairyGUI.GButton)GetChildAt(14);
            m_txt_attack = (FairyGUI.GButton)GetChildAt(15);
            m_txt_def = (FairyGUI.GButton)GetChildAt(16);
            m_txt_dex = (UI_Public.UI_AttriAdiModuleCanInput)GetChildAt(17);
            m_txt_dex_tips = (FairyGUI.GTextField)GetChildAt(18);
            m_txt_hp = (FairyGUI.GButton)GetChildAt(19);
            m_txt_name = (FairyGUI.GTextField)GetChildAt(20);
            m_txt_point = (FairyGUI.GTextField)GetChildAt(21);
            m_txt_quick = (FairyGUI.GButton)GetChildAt(22);
            m_txt_str = (UI_Public.UI_AttriAdiModuleCanInput)GetChildAt(23);
            m_txt_str_tips = (FairyGUI.GTextField)GetChildAt(24);
            m_txt_tgh = (UI_Public.UI_AttriAdiModuleCanInput)GetChildAt(25);
            m_txt_tgh_tips = (FairyGUI.GTextField)GetChildAt(26);
            m_txt_vit = (UI_Public.UI_AttriAdiModuleCanInput)GetChildAt(27);
            m_txt_vit_tips = (FairyGUI.GTextField)GetChildAt(28);
        }
    }
}
