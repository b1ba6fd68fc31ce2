/*
 * Binds the ComChatTask component, caching its name and task text fields at child indexes 0 and 1.
 * Its layout matches UI_CntTask, though the two are separate package items with different URLs.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ComChatTask component of UI_Chat.
    /// </summary>
    public class UI_ComChatTask : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_txt_name;
        public FairyGUI.GTextField m_txt_task;
        public const string URL = "ui://feg8ydt6n18g3";

        public static UI_ComChatTask CreateInstance()
        {
            return (UI_ComChatTask)FairyGUI.UIPackage.CreateObject("UI_Chat", "ComChatTask");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_name = (FairyGUI.GTextField)GetChildAt(0);
            m_txt_task = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
