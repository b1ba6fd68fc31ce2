/*
 * Binds the UI_Family package's FamilyRename component: a title, close and confirm buttons, a name
 * input and an item button, taken from children 2, 3, 6, 7 and 8.
 */
using FairyGUI;
namespace UI_Family
{
	public class UI_FamilyRename : GComponent
	{
		public GButton m_cnt_title;
		public GButton m_btn_close;
		public GButton m_btn_ok;
		public GTextInput m_input_name;
		public GButton m_item;
		public const string URL = "ui://afk6ipzjg49h4z";

		public static UI_FamilyRename CreateInstance()
		{
			return (UI_FamilyRename)UIPackage.CreateObject("UI_Family", "FamilyRename");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_cnt_title = (GButton)GetChildAt(2);
			m_btn_close = (GButton)GetChildAt(3);
			m_btn_ok = (GButton)GetChildAt(6);
			// The new name comes from a GTextInput, whose text can be empty when read.
			m_input_name = (GTextInput)GetChildAt(7);
			m_item = (GButton)GetChildAt(8);
		}
	}
}
