/*
 * Binds the ComChatCommon component, whose only cached child is the GRichTextField at index 0.
 * Unlike a plain GTextField, a rich text field can render markup in its text.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ComChatCommon component of UI_Chat.
    /// </summary>
    public class UI_ComChatCommon : FairyGUI.GComponent
    {
        public FairyGUI.GRichTextField m_txt_content;
        public const string URL = "ui://feg8ydt6nt077";

        public static UI_ComChatCommon CreateInstance()
        {
            return (UI_ComChatCommon)FairyGUI.UIPackage.CreateObject("UI_Chat", "ComChatCommon");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_content = (FairyGUI.GRichTextField)GetChildAt(0);
        }
    }
}
