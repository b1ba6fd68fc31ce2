/*
 * Binds the ComChatTime component, caching its single GRichTextField child in m_txt_content. The
 * cast throws during construction if child 0 is not a rich text field.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ComChatTime component of UI_Chat.
    /// </summary>
    public class UI_ComChatTime : FairyGUI.GComponent
    {
        public FairyGUI.GRichTextField m_txt_content;
        public const string URL = "ui://feg8ydt6ngcod";

        public static UI_ComChatTime CreateInstance()
        {
            return (UI_ComChatTime)FairyGUI.UIPackage.CreateObject("UI_Chat", "ComChatTime");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_content = (FairyGUI.GRichTextField)GetChildAt(0);
        }
    }
}
