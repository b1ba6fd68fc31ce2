/*
 * Binds the CharacterRename component of the UI_RoleAttributes FairyGUI package to typed fields.
 * FairyGUI builds the object and calls ConstructFromXML, and the override then caches one
 * controller and five children by position. Callers can then reach the close and ok buttons, the
 * title, the name input and the item without searching by name.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the CharacterRename component of UI_RoleAttributes.
    /// </summary>
    public class UI_CharacterRename : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_btn_close;
        public FairyGUI.GButton m_btn_ok;
        public FairyGUI.GButton m_cnt_title;
        public FairyGUI.Controller m_ctri_ok_pos;
        public FairyGUI.GTextInput m_input_name;
        public FairyGUI.GComponent m_item;
        public const string URL = "ui://qqe8rdvlfhoy2e";

        public static UI_CharacterRename CreateInstance()
        {
            return (UI_CharacterRename)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "CharacterRename");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controllers and children are looked up by index, so reordering them in the package
            // makes these casts throw or binds the wrong object.
            m_ctri_ok_pos = GetControllerAt(0);
            m_btn_close = (FairyGUI.GButton)GetChildAt(0);
            m_btn_ok = (FairyGUI.GButton)GetChildAt(1);
            m_cnt_title = (FairyGUI.GButton)GetChildAt(2);
            m_input_name = (FairyGUI.GTextInput)GetChildAt(3);
            m_item = (FairyGUI.GComponent)GetChildAt(4);
        }
    }
}
