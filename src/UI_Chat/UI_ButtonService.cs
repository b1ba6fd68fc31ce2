/*
 * Typed binding for the ButtonService button. After the base GButton build it stores a nested
 * UI_CntBase at child 0, a plain component at child 1 and a text field at child 2. The first cast
 * needs UI_CntBase registered for its URL before the button is created.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ButtonService component of UI_Chat.
    /// </summary>
    public class UI_ButtonService : FairyGUI.GButton
    {
        public UI_CntBase m_cnt_base;
        public FairyGUI.GComponent m_redpoint;
        public FairyGUI.GTextField m_txt_time;
        public const string URL = "ui://feg8ydt6ngcc6";

        public static UI_ButtonService CreateInstance()
        {
            return (UI_ButtonService)FairyGUI.UIPackage.CreateObject("UI_Chat", "ButtonService");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            m_cnt_base = (UI_CntBase)GetChildAt(0);
            m_redpoint = (FairyGUI.GComponent)GetChildAt(1);
            m_txt_time = (FairyGUI.GTextField)GetChildAt(2);
        }
    }
}
