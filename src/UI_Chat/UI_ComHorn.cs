/*
 * The horn panel of the UI_Chat package. Once the base has built them, ConstructFromXML binds an
 * input-state controller, close and ok buttons, a text input, a rich text field and a list, all by
 * index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_ComHorn : GComponent
	{
		public Controller m_ctrl_input_state;
		public GButton m_btn_close;
		public GButton m_btn_ok;
		public GTextInput m_input_content;
		public GRichTextField m_txt_content;
		public GList m_list_horn;
		public const string URL = "ui://feg8ydt6gzni2s";

		public static UI_ComHorn CreateInstance()
		{
			return (UI_ComHorn)UIPackage.CreateObject("UI_Chat", "ComHorn");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_input_state = GetControllerAt(0);
			// Children 0 to 3 have no field; the bound ones start at index 4.
			m_btn_close = (GButton)GetChildAt(4);
			m_btn_ok = (GButton)GetChildAt(5);
			m_input_content = (GTextInput)GetChildAt(6);
			m_txt_content = (GRichTextField)GetChildAt(7);
			m_list_horn = (GList)GetChildAt(8);
		}
	}
}
