/*
 * Binds the ChangePlanNameWindow component: close and OK buttons at children 0 and 1 and a text
 * input at child 2, read once the base constructor has built the children.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the ChangePlanNameWindow component of UI_RoleAttributes.
    /// </summary>
    public class UI_ChangePlanNameWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_btn_close;
        public FairyGUI.GButton m_btn_ok;
        public FairyGUI.GTextInput m_input_name;
        public const string URL = "ui://qqe8rdvl9751baz";

        public static UI_ChangePlanNameWindow CreateInstance()
        {
            return (UI_ChangePlanNameWindow)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "ChangePlanNameWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_btn_close = (FairyGUI.GButton)GetChildAt(0);
            m_btn_ok = (FairyGUI.GButton)GetChildAt(1);
            // As a GTextInput, its text property holds what the user typed, and the caller can
            // read it from there.
            m_input_name = (FairyGUI.GTextInput)GetChildAt(2);
        }
    }
}
