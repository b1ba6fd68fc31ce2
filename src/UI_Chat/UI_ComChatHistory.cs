/*
 * Binds the ComChatHistory component with the same shape as ComChatCommon: one GRichTextField at
 * child index 0, cached in m_txt_content once base construction has created it.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ComChatHistory component of UI_Chat.
    /// </summary>
    public class UI_ComChatHistory : FairyGUI.GComponent
    {
        public FairyGUI.GRichTextField m_txt_content;
        public const string URL = "ui://feg8ydt6nw07k";

        public static UI_ComChatHistory CreateInstance()
        {
            return (UI_ComChatHistory)FairyGUI.UIPackage.CreateObject("UI_Chat", "ComChatHistory");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_content = (FairyGUI.GRichTextField)GetChildAt(0);
        }
    }
}
