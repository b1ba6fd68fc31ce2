/*
 * Binds the ComChatLeft component, caching a head container, rich content text, level text and
 * name text by child position.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ComChatLeft component of UI_Chat.
    /// </summary>
    public class UI_ComChatLeft : FairyGUI.GComponent
    {
        public FairyGUI.GComponent m_cnt_head;
        public FairyGUI.GRichTextField m_txt_content;
        public FairyGUI.GTextField m_txt_level;
        public FairyGUI.GTextField m_txt_name;
        public const string URL = "ui://feg8ydt6nrq09";

        public static UI_ComChatLeft CreateInstance()
        {
            return (UI_ComChatLeft)FairyGUI.UIPackage.CreateObject("UI_Chat", "ComChatLeft");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // The head is kept as a plain GComponent, so anything inside it must be reached
            // through its own lookups. UI_ComChatRight uses the same four indexes and types, so
            // code can fill either component through identical field names.
            m_cnt_head = (FairyGUI.GComponent)GetChildAt(0);
            m_txt_content = (FairyGUI.GRichTextField)GetChildAt(1);
            m_txt_level = (FairyGUI.GTextField)GetChildAt(2);
            m_txt_name = (FairyGUI.GTextField)GetChildAt(3);
        }
    }
}
