/*
 * An ID search component from the UI_Chat package's FindID layout, binding one controller and the
 * text input at child 1.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_FindID : GComponent
	{
		public Controller m_ctrl_txt;
		public GTextInput m_input_id;
		public const string URL = "ui://feg8ydt6m76v4";

		public static UI_FindID CreateInstance()
		{
			return (UI_FindID)UIPackage.CreateObject("UI_Chat", "FindID");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_txt = GetControllerAt(0);
			m_input_id = (GTextInput)GetChildAt(1);
		}
	}
}
