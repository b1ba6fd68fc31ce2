/*
 * Binds the ChatSettingWindow component of the UI_Chat package: once FairyGUI has built the
 * component, ConstructFromXML caches its eight buttons in typed fields so callers need no name
 * lookups.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ChatSettingWindow component of UI_Chat.
    /// </summary>
    public class UI_ChatSettingWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_btn_black;
        public FairyGUI.GButton m_btn_close;
        public FairyGUI.GButton m_btn_t_check;
        public FairyGUI.GButton m_btn_t_clan;
        public FairyGUI.GButton m_btn_t_nearly;
        public FairyGUI.GButton m_btn_t_reject;
        public FairyGUI.GButton m_btn_t_team;
        public FairyGUI.GButton m_btn_t_world;
        public const string URL = "ui://feg8ydt6nshoi";

        public static UI_ChatSettingWindow CreateInstance()
        {
            return (UI_ChatSettingWindow)FairyGUI.UIPackage.CreateObject("UI_Chat", "ChatSettingWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Child indexes follow the component's child order in the package. Adding, removing or
            // reordering children there shifts these positions, and a child of another type at a
            // given position makes its cast throw.
            m_btn_black = (FairyGUI.GButton)GetChildAt(0);
            m_btn_close = (FairyGUI.GButton)GetChildAt(1);
            m_btn_t_check = (FairyGUI.GButton)GetChildAt(2);
            m_btn_t_clan = (FairyGUI.GButton)GetChildAt(3);
            m_btn_t_nearly = (FairyGUI.GButton)GetChildAt(4);
            m_btn_t_reject = (FairyGUI.GButton)GetChildAt(5);
            m_btn_t_team = (FairyGUI.GButton)GetChildAt(6);
            m_btn_t_world = (FairyGUI.GButton)GetChildAt(7);
        }
    }
}
