/*
 * Binds a single child, index 0, cast to UI_CharacterRename, so the window exposes that child's
 * own fields through m_CharacterRename.
 */
namespace UI_RoleAttributes
{
    /// <summary>
    /// Binding of the ChangeNameWindow component of UI_RoleAttributes.
    /// </summary>
    public class UI_ChangeNameWindow : FairyGUI.GComponent
    {
        public UI_CharacterRename m_CharacterRename;
        public const string URL = "ui://qqe8rdvlh8yx41";

        public static UI_ChangeNameWindow CreateInstance()
        {
            return (UI_ChangeNameWindow)FairyGUI.UIPackage.CreateObject("UI_RoleAttributes", "ChangeNameWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Throws InvalidCastException if child 0 was not built as UI_CharacterRename.
            m_CharacterRename = (UI_CharacterRename)GetChildAt(0);
        }
    }
}
