/*
 * Component that binds two controllers, a rich-text field, a button and a title text by index,
 * once the base class has built its children.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_CntRecord : GComponent
	{
		public Controller m_ctrl_isTab;
		public Controller m_ctrl_isPass;
		public GRichTextField m_txt_content;
		public GButton m_btn_feed;
		public GTextField m_txt_title;
		public const string URL = "ui://afk6ipzjs3wkgd";

		public static UI_CntRecord CreateInstance()
		{
			return (UI_CntRecord)UIPackage.CreateObject("UI_Family", "CntRecord");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_isTab = GetControllerAt(0);
			m_ctrl_isPass = GetControllerAt(1);
			m_txt_content = (GRichTextField)GetChildAt(1);
			m_btn_feed = (GButton)GetChildAt(2);
			// Children 0, 3 and 4 are unbound. The child at index 5 must stay a text field, or
			// this cast throws.
			m_txt_title = (GTextField)GetChildAt(5);
		}
	}
}
