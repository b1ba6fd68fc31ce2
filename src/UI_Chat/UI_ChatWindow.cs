/*
 * Binds the ChatWindow component: ConstructFromXML caches four controllers by controller index and
 * ten children by child index. Two of the children are nested bindings, UI_TeamSpeak2 and
 * UI_ComHorn, which must be registered with UIObjectFactory before this window is created.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ChatWindow component of UI_Chat.
    /// </summary>
    public class UI_ChatWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_btn_back;
        public UI_TeamSpeak2 m_cnt_content;
        public UI_ComHorn m_cnt_horn;
        public FairyGUI.Controller m_ctrl_chat;
        public FairyGUI.Controller m_ctrl_op;
        public FairyGUI.Controller m_ctrl_speaker;
        public FairyGUI.Controller m_ctrl_tips;
        public FairyGUI.GList m_list_btns;
        public FairyGUI.GList m_list_emojis;
        public FairyGUI.GList m_list_history;
        public FairyGUI.GList m_list_op;
        public FairyGUI.GList m_list_pets;
        public FairyGUI.GList m_list_props;
        public FairyGUI.GList m_list_tasks;
        public const string URL = "ui://feg8ydt6njf40";

        public static UI_ChatWindow CreateInstance()
        {
            return (UI_ChatWindow)FairyGUI.UIPackage.CreateObject("UI_Chat", "ChatWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Controller indexes count separately from child indexes, so controller 0 and child 0
            // are unrelated; both follow the definition order in the package.
            m_ctrl_chat = GetControllerAt(0);
            m_ctrl_op = GetControllerAt(1);
            m_ctrl_speaker = GetControllerAt(2);
            m_ctrl_tips = GetControllerAt(3);
            m_btn_back = (FairyGUI.GButton)GetChildAt(0);
            // This cast and the next throw InvalidCastException if UI_ChatBinder.BindAll has not
            // run, because FairyGUI then builds these children as plain components.
            m_cnt_content = (UI_TeamSpeak2)GetChildAt(1);
            m_cnt_horn = (UI_ComHorn)GetChildAt(2);
            m_list_btns = (FairyGUI.GList)GetChildAt(3);
            m_list_emojis = (FairyGUI.GList)GetChildAt(4);
            m_list_history = (FairyGUI.GList)GetChildAt(5);
            m_list_op = (FairyGUI.GList)GetChildAt(6);
            m_list_pets = (FairyGUI.GList)GetChildAt(7);
            m_list_props = (FairyGUI.GList)GetChildAt(8);
            m_list_tasks = (FairyGUI.GList)GetChildAt(9);
        }
    }
}
