/*
 * Binds the CntTask component, caching its two text children by position in m_txt_name and
 * m_txt_task. UI_ChatTipsWindow holds one of these as a nested child, so this type must be
 * registered before that window is built.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the CntTask component of UI_Chat.
    /// </summary>
    public class UI_CntTask : FairyGUI.GComponent
    {
        public FairyGUI.GTextField m_txt_name;
        public FairyGUI.GTextField m_txt_task;
        public const string URL = "ui://feg8ydt6nu4im";

        public static UI_CntTask CreateInstance()
        {
            return (UI_CntTask)FairyGUI.UIPackage.CreateObject("UI_Chat", "CntTask");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_txt_name = (FairyGUI.GTextField)GetChildAt(0);
            m_txt_task = (FairyGUI.GTextField)GetChildAt(1);
        }
    }
}
