/*
 * The team speak bar of the UI_Chat package. After the base builds the layout, ConstructFromXML
 * binds four controllers, a text input, three buttons, a group, a rich text field, a combo box and
 * one transition, all by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_TeamSpeak : GComponent
	{
		public Controller m_ctrl_speak;
		public Controller m_ctrl_txt;
		public Controller m_ctrl_voice;
		public Controller m_ctrl_voice_input;
		public GTextInput m_input_content;
		public GButton m_btn_keyboard_input;
		public GButton m_btn_voice_input;
		public GButton m_btn_speak;
		public GGroup m_group_voice_ani;
		public GRichTextField m_txt_speak;
		public GComboBox m_cb_chat;
		public Transition m_t0;
		public const string URL = "ui://feg8ydt6m76v8";

		public static UI_TeamSpeak CreateInstance()
		{
			return (UI_TeamSpeak)UIPackage.CreateObject("UI_Chat", "TeamSpeak");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// The four controllers are bound in their layout order, 0 to 3.
			m_ctrl_speak = GetControllerAt(0);
			m_ctrl_txt = GetControllerAt(1);
			m_ctrl_voice = GetControllerAt(2);
			m_ctrl_voice_input = GetControllerAt(3);
			// Children 0, 1, 3 and 7 to 14 have no field.
			m_input_content = (GTextInput)GetChildAt(2);
			m_btn_keyboard_input = (GButton)GetChildAt(4);
			m_btn_voice_input = (GButton)GetChildAt(5);
			m_btn_speak = (GButton)GetChildAt(6);
			m_group_voice_ani = (GGroup)GetChildAt(15);
			m_txt_speak = (GRichTextField)GetChildAt(16);
			m_cb_chat = (GComboBox)GetChildAt(17);
			// The transition is looked up by index 0 like the controllers. It is only bound here,
			// not played.
			m_t0 = GetTransitionAt(0);
		}
	}
}
