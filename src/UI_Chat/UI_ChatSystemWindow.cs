/*
 * Binds the ChatSystemWindow component to typed fields so callers can reach its buttons, lists,
 * text fields and controllers without looking them up by name. FairyGUI builds the component's
 * children and controllers in base.ConstructFromXML, and the override then caches ten controllers
 * by controller index and thirty-five children by child index. Several children are themselves
 * custom bindings (UI_MailButton, UI_TeamSpeak, UI_FindID), so those types must be registered by
 * UI_ChatBinder.BindAll before this window is created.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ChatSystemWindow component of UI_Chat.
    /// </summary>
    public class UI_ChatSystemWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_btn_arrow;
        public FairyGUI.GButton m_btn_arrow_mail;
        public FairyGUI.GButton m_btn_arrow_mail1;
        public FairyGUI.GButton m_btn_back;
        public FairyGUI.GButton m_btn_clan_join;
        public UI_MailButton m_btn_contact;
        public FairyGUI.GButton m_btn_del_content;
        public FairyGUI.GButton m_btn_del_mail;
        public FairyGUI.GButton m_btn_emoticon;
        public FairyGUI.GButton m_btn_f_back;
        public FairyGUI.GButton m_btn_front_mail;
        public UI_MailButton m_btn_mail;
        public FairyGUI.GButton m_btn_mail_del;
        public FairyGUI.GButton m_btn_mail_get;
        public UI_MailButton m_btn_msg;
        public FairyGUI.GButton m_btn_newMsg;
        public FairyGUI.GButton m_btn_next_mail;
        public FairyGUI.GButton m_btn_search;
        public FairyGUI.GButton m_btn_send;
        public FairyGUI.GButton m_btn_settle;
        public FairyGUI.GButton m_btn_team_join;
        public UI_TeamSpeak m_cnt_input;
        public UI_FindID m_cnt_search_id;
        public FairyGUI.Controller m_ctrl_chat_list;
        public FairyGUI.Controller m_ctrl_clan;
        public FairyGUI.Controller m_ctrl_friend;
        public FairyGUI.Controller m_ctrl_input;
        public FairyGUI.Controller m_ctrl_is_pc;
        public FairyGUI.Controller m_ctrl_mail;
        public FairyGUI.Controller m_ctrl_mail_state;
        public FairyGUI.Controller m_ctrl_system;
        public FairyGUI.Controller m_ctrl_team;
        public FairyGUI.GList m_list_btns;
        public FairyGUI.GList m_list_common_chat;
        public FairyGUI.GList m_list_friend;
        public FairyGUI.GList m_list_friend_chat;
        public FairyGUI.GList m_list_friend_msg;
        public FairyGUI.GList m_list_mail;
        public FairyGUI.GList m_list_reward;
        public FairyGUI.GTextField m_txt_f_name;
        public FairyGUI.GTextField m_txt_from;
        public FairyGUI.GLabel m_txt_mail_content;
        public FairyGUI.GTextField m_txt_name;
        public FairyGUI.GTextField m_txt_tips;
        /// <summary>
        /// Declared after the text fields but fetched as controller index 9 in ConstructFromXML.
        /// The position of a field in this list has no effect on binding; only the index passed to
        /// GetControllerAt does.
        /// </summary>
        public FairyGUI.Controller m_ctrl_voice;
        public const string URL = "ui://feg8ydt6nkafp";

        /// <summary>
        /// Builds a new window from the UI_Chat package. The cast only succeeds once this type has
        /// been registered for URL; otherwise CreateObject returns a plain component.
        /// </summary>
        public static UI_ChatSystemWindow CreateInstance()
        {
            return (UI_ChatSystemWindow)FairyGUI.UIPackage.CreateObject("UI_Chat", "ChatSystemWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            // The base call must come first, because it creates the children and controllers that
            // every lookup below reads.
            base.ConstructFromXML(xml);

            // Controllers and children are numbered separately, so controller index 0 and child
            // index 0 are unrelated objects. Controller indexes follow the order the controllers
            // are defined in the component.
            m_ctrl_chat_list = GetControllerAt(0);
            m_ctrl_clan = GetControllerAt(1);
            m_ctrl_friend = GetControllerAt(2);
            m_ctrl_input = GetControllerAt(3);
            m_ctrl_is_pc = GetControllerAt(4);
            m_ctrl_mail = GetControllerAt(5);
            m_ctrl_mail_state = GetControllerAt(6);
            m_ctrl_system = GetControllerAt(7);
            m_ctrl_team = GetControllerAt(8);
            m_ctrl_voice = GetControllerAt(9);
            // Each cast relies on the child at that position having the expected type. A different
            // type throws InvalidCastException during construction, and an index at or past the
            // child count also throws, so the window never finishes building.
            m_btn_arrow = (FairyGUI.GButton)GetChildAt(0);
            m_btn_arrow_mail = (FairyGUI.GButton)GetChildAt(1);
            m_btn_arrow_mail1 = (FairyGUI.GButton)GetChildAt(2);
            m_btn_back = (FairyGUI.GButton)GetChildAt(3);
            m_btn_clan_join = (FairyGUI.GButton)GetChildAt(4);
            // Cast to UI_MailButton rather than GButton, so the child only has that type when
            // UI_MailButton is registered with UIObjectFactory. The same holds for children 11 and
            // 14.
            m_btn_contact = (UI_MailButton)GetChildAt(5);
            m_btn_del_content = (FairyGUI.GButton)GetChildAt(6);
            m_btn_del_mail = (FairyGUI.GButton)GetChildAt(7);
            m_btn_emoticon = (FairyGUI.GButton)GetChildAt(8);
            m_btn_f_back = (FairyGUI.GButton)GetChildAt(9);
            m_btn_front_mail = (FairyGUI.GButton)GetChildAt(10);
            m_btn_mail = (UI_MailButton)GetChildAt(11);
            m_btn_mail_del = (FairyGUI.GButton)GetChildAt(12);
            m_btn_mail_get = (FairyGUI.GButton)GetChildAt(13);
            m_btn_msg = (UI_MailButton)GetChildAt(14);
            m_btn_newMsg = (FairyGUI.GButton)GetChildAt(15);
            m_btn_next_mail = (FairyGUI.GButton)GetChildAt(16);
            m_btn_search = (FairyGUI.GButton)GetChildAt(17);
            m_btn_send = (FairyGUI.GButton)GetChildAt(18);
            m_btn_settle = (FairyGUI.GButton)GetChildAt(19);
            m_btn_team_join = (FairyGUI.GButton)GetChildAt(20);
            // UI_TeamSpeak and UI_FindID are likewise custom bindings with their own cached
            // fields, and they are registered in UI_ChatBinder.BindAll.
            m_cnt_input = (UI_TeamSpeak)GetChildAt(21);
            m_cnt_search_id = (UI_FindID)GetChildAt(22);
            m_list_btns = (FairyGUI.GList)GetChildAt(23);
            m_list_common_chat = (FairyGUI.GList)GetChildAt(24);
            m_list_friend = (FairyGUI.GList)GetChildAt(25);
            m_list_friend_chat = (FairyGUI.GList)GetChildAt(26);
            m_list_friend_msg = (FairyGUI.GList)GetChildAt(27);
            m_list_mail = (FairyGUI.GList)GetChildAt(28);
            m_list_reward = (FairyGUI.GList)GetChildAt(29);
            m_txt_f_name = (FairyGUI.GTextField)GetChildAt(30);
            m_txt_from = (FairyGUI.GTextField)GetChildAt(31);
            // Unlike the other text children this one is a GLabel, a component, rather than a
            // GTextField.
            m_txt_mail_content = (FairyGUI.GLabel)GetChildAt(32);
            m_txt_name = (FairyGUI.GTextField)GetChildAt(33);
            m_txt_tips = (FairyGUI.GTextField)GetChildAt(34);
        }
    }
}
