/*
 * Binds a loader and a text field, the first two children of a chat component in the
 * UI_LimitActivity package.
 */
namespace UI_LimitActivity
{
    public class UI_gemDrawChatItem : FairyGUI.GComponent
    {
        public FairyGUI.GLoader m_chatTouch;
        public FairyGUI.GTextField m_npcChat;
        public const string URL = "ui://icm5cc7sfbuurbct";

        public static UI_gemDrawChatItem CreateInstance() 
        {
            return (UI_gemDrawChatItem)FairyGUI.UIPackage.CreateObject("UI_LimitActivity", "gemDrawChatItem");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml) 
        {
            base.ConstructFromXML(xml);
            // The loader must stay at child 0 and the text at child 1.
            m_chatTouch = (FairyGUI.GLoader)GetChildAt(0);
            m_npcChat = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
