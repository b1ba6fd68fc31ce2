/*
 * Binds the evaluation panel's list, text input, submit button, count text, reward button and
 * left-content text to fields once FairyGUI builds it; UI_AdviseWindow holds one of these as
 * m_cnt_evalution.
 */
namespace UI_Login
{
    public class UI_CntEvaluation : FairyGUI.GComponent
    {
        public FairyGUI.GList m_list_evaluation;
        public FairyGUI.GTextInput m_input_evaluation;
        public FairyGUI.GButton m_btn_submit;
        public FairyGUI.GTextField m_txt_times;
        public FairyGUI.GButton m_reward;
        public FairyGUI.GTextField m_txt_leftcontent;
        public const string URL = "ui://5ypvdcdqy8k740";

        public static UI_CntEvaluation CreateInstance()
        {
            return (UI_CntEvaluation)FairyGUI.UIPackage.CreateObject("UI_Login", "CntEvaluation");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Indexes 0 and 6 are not bound, and each cast throws InvalidCastException if the
            // child at that position has another type.
            m_list_evaluation = (FairyGUI.GList)GetChildAt(1);
            m_input_evaluation = (FairyGUI.GTextInput)GetChildAt(2);
            m_btn_submit = (FairyGUI.GButton)GetChildAt(3);
            m_txt_times = (FairyGUI.GTextField)GetChildAt(4);
            m_reward = (FairyGUI.GButton)GetChildAt(5);
            m_txt_leftcontent = (FairyGUI.GTextField)GetChildAt(7);
        }
    }
}
