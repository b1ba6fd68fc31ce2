/*
 * Wraps the "QuestionDialogWindow" item of UI_Common. It caches a rich-text question, a model
 * container, a name field and an answer list by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Common
{
    public class UI_QuestionDialogWindow : GComponent
    {
        public GRichTextField m_txtQuestion;
        public GComponent m_cnt_model;
        public GTextField m_npc_name;
        public GList m_answer;

        public const string URL = "ui://seamzlysis3i92";

        public static UI_QuestionDialogWindow CreateInstance()
        {
            return (UI_QuestionDialogWindow)UIPackage.CreateObject("UI_Common", "QuestionDialogWindow");
        }

        public override void ConstructFromXML(XML xml)
        {
            base.ConstructFromXML(xml);

            // These use the same indices, 1, 2, 4 and 7, as the text, model, name and list in
            // UI_NpcTaskChatWindow.
            m_txtQuestion = (GRichTextField)GetChildAt(1);
            m_cnt_model = (GComponent)GetChildAt(2);
            m_npc_name = (GTextField)GetChildAt(4);
            m_answer = (GList)GetChildAt(7);
        }
    }
}
