/*
 * Binds the ChatTipsWindow component, caching its back button and a nested CntTask component whose
 * own binding exposes name and task text fields.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ChatTipsWindow component of UI_Chat.
    /// </summary>
    public class UI_ChatTipsWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_btn_back;
        public UI_CntTask m_cnt_task;
        public const string URL = "ui://feg8ydt6n5jl8";

        public static UI_ChatTipsWindow CreateInstance()
        {
            return (UI_ChatTipsWindow)FairyGUI.UIPackage.CreateObject("UI_Chat", "ChatTipsWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_btn_back = (FairyGUI.GButton)GetChildAt(0);
            // Cast to UI_CntTask, so that type must be registered before this window is built.
            m_cnt_task = (UI_CntTask)GetChildAt(1);
        }
    }
}
