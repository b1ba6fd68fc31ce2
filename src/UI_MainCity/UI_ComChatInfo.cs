/*
 * Wraps the ComChatInfo component, binding its chat controller, settings button, chat list and
 * four custom-typed buttons by index. The UI_ChatUpButton and UI_chatChannelBtn casts only succeed
 * if BindAll registered those classes before this component was created, because nested children
 * are built through the same factory. Child 0 is not bound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_MainCity
{
    public class UI_ComChatInfo : GComponent
    {
        public Controller m_ctrl_chat;
        public GButton m_btn_chat_set;
        public GList m_list_chat;
        public UI_ChatUpButton m_btn_chatup;
        public UI_chatChannelBtn m_btnAll;
        public UI_chatChannelBtn m_btnSys;
        public UI_chatChannelBtn m_btnCustom;
        public const string URL = "ui://zd864f1ghrpqc4";

        public static UI_ComChatInfo CreateInstance()
        {
            return (UI_ComChatInfo)UIPackage.CreateObject("UI_MainCity", "ComChatInfo");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_chat = GetControllerAt(0);
            m_btn_chat_set = (GButton)GetChildAt(1);
            m_list_chat = (GList)GetChildAt(2);
            m_btn_chatup = (UI_ChatUpButton)GetChildAt(3);
            // The three channel buttons sit at consecutive indices 4 to 6, so adding a child
            // before them shifts all three.
            m_btnAll = (UI_chatChannelBtn)GetChildAt(4);
            m_btnSys = (UI_chatChannelBtn)GetChildAt(5);
            m_btnCustom = (UI_chatChannelBtn)GetChildAt(6);
        }
    }
}
