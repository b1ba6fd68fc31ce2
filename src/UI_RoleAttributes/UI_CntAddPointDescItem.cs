/*
 * Binds the CntAddPointDescItem component of UI_RoleAttributes: one state controller, a confirm
 * button and four text fields for title, type, function and description. FairyGUI calls
 * ConstructFromXML when it builds the object, and the override fills these fields.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the CntAddPointDescItem component of UI_RoleAttributes.
    /// </summary>
    public class UI_CntAddPointDescItem : FairyGUI.GComponent
    {
        public FairyGUI.Controller m_ctrl_state;
        public FairyGUI.GButton m_sureButton;
        public FairyGUI.GTextField m_txt_desc;
        public FairyGUI.GTextField m_txt_func;
        public FairyGUI.GTextField m_txt_title;
        public FairyGUI.GTextField m_txt_type;
        public const string URL = "ui://qqe8rdvlm68gbac";

        public static UI_CntAddPointDescItem CreateInstance()
        {
            return (UI_CntAddPointDescItem)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "CntAddPointDescItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller index 0 and child index 0 are separate lookups; the children must stay in
            // this order, button first and then the four text fields.
            m_ctrl_state = GetControllerAt(0);
            m_sureButton = (FairyGUI.GButton)GetChildAt(0);
            m_txt_desc = (FairyGUI.GTextField)GetChildAt(1);
            m_txt_func = (FairyGUI.GTextField)GetChildAt(2);
            m_txt_title = (FairyGUI.GTextField)GetChildAt(3);
            m_txt_type = (FairyGUI.GTextField)GetChildAt(4);
        }
    }
}
