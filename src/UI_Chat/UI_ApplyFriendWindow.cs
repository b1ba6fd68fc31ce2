/*
 * Typed binding for the ApplyFriendWindow component of UI_Chat. FairyGUI calls ConstructFromXML
 * after building it, and the method stores three buttons, a text input and a text field by fixed
 * child position.
 */
namespace UI_Chat
{
    /// <summary>
    /// Binding of the ApplyFriendWindow component of UI_Chat.
    /// </summary>
    public class UI_ApplyFriendWindow : FairyGUI.GComponent
    {
        public FairyGUI.GButton m_btn_cancel;
        public FairyGUI.GButton m_btn_close;
        public FairyGUI.GButton m_btn_ok;
        public FairyGUI.GTextInput m_input_msg;
        public FairyGUI.GTextField m_txt_name;
        public const string URL = "ui://feg8ydt6n48l7";

        public static UI_ApplyFriendWindow CreateInstance()
        {
            return (UI_ApplyFriendWindow)FairyGUI.UIPackage.CreateObject("UI_Chat", "ApplyFriendWindow");
        }

        public override void ConstructFromXML(FairyGUI.Utils.XML xml)
        {
            base.ConstructFromXML(xml);

            // Only position tells apart the three GButton fields at indices 0 to 2. m_input_msg
            // must be a GTextInput, so a plain text field at index 3 makes the cast throw.
            m_btn_cancel = (FairyGUI.GButton)GetChildAt(0);
            m_btn_close = (FairyGUI.GButton)GetChildAt(1);
            m_btn_ok = (FairyGUI.GButton)GetChildAt(2);
            m_input_msg = (FairyGUI.GTextInput)GetChildAt(3);
            m_txt_name = (FairyGUI.GTextField)GetChildAt(4);
        }
    }
}
