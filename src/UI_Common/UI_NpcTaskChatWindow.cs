/*
 * Wraps the "NpcTaskChatWindow" item of UI_Common. After the base build it caches a page
 * controller, a rich-text field, a model container, the name field, a button list and three
 * buttons, so callers reach them without searching by name.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Common
{
    public class UI_NpcTaskChatWindow : GComponent
    {
        public Controller m_ctrl_page;
        public GRichTextField m_txt_talk;
        public GComponent m_cnt_model;
        public GTextField m_npc_name;
        public GList m_list_btns;
        public GButton m_btn_ok;
        public GButton m_btn_cancel;
        public GButton m_btn_ok2;

        public const string URL = "ui://seamzlysgtio3v";

        public static UI_NpcTaskChatWindow CreateInstance()
        {
            return (UI_NpcTaskChatWindow)UIPackage.CreateObject("UI_Common", "NpcTaskChatWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            m_ctrl_page = GetControllerAt(0);
            // Child 0 is not cached, and child 1 must be a GRichTextField, not a plain GTextField,
            // for this cast to pass.
            m_txt_talk = (GRichTextField)GetChildAt(1);
            m_cnt_model = (GComponent)GetChildAt(2);
            m_npc_name = (GTextField)GetChildAt(4);
            // Indices 3, 5 and 6 are skipped, and the three buttons follow at 8, 9 and 10.
            m_list_btns = (GList)GetChildAt(7);
            m_btn_ok = (GButton)GetChildAt(8);
            m_btn_cancel = (GButton)GetChildAt(9);
            m_btn_ok2 = (GButton)GetChildAt(10);
        }
    }
}
