/*
 * Extends GButton with two controllers and one nested button at child 0.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the BtnAddAttri component of UI_RoleAttributes.
    /// </summary>
    public class UI_BtnAddAttri : FairyGUI.GButton
    {
        public FairyGUI.GButton m_btn_change_name;
        public FairyGUI.Controller m_ctrl_lock;
        public FairyGUI.Controller m_ctrl_use;
        public const string URL = "ui://qqe8rdvledb0b97";

        public static UI_BtnAddAttri CreateInstance()
        {
            return (UI_BtnAddAttri)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "BtnAddAttri");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // m_ctrl_lock and m_ctrl_use are read from controller indices 0 and 1; swapping them
            // in the package swaps the fields with no error.
            m_ctrl_lock = GetControllerAt(0);
            m_ctrl_use = GetControllerAt(1);
            // Child 0 must be a button in the package item, or the cast throws.
            m_btn_change_name = (FairyGUI.GButton)GetChildAt(0);
        }
    }
}
