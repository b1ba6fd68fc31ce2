/*
 * A remark name window from the UI_Chat package, binding one controller, close, ok and cancel
 * buttons and a name input by index.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_RemarkNameWindow : GComponent
	{
		public Controller m_ChangeTheRemarkName;
		public GButton m_btn_close;
		public GButton m_btn_ok;
		public GButton m_btn_cancel;
		public GTextInput m_input_name;
		public const string URL = "ui://feg8ydt6m76v1n";

		public static UI_RemarkNameWindow CreateInstance()
		{
			return (UI_RemarkNameWindow)UIPackage.CreateObject("UI_Chat", "RemarkNameWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ChangeTheRemarkName = GetControllerAt(0);
			// Children 0 to 2, 4 and 5 are unbound, so these indices jump.
			m_btn_close = (GButton)GetChildAt(3);
			m_btn_ok = (GButton)GetChildAt(6);
			m_btn_cancel = (GButton)GetChildAt(7);
			m_input_name = (GTextInput)GetChildAt(8);
		}
	}
}
