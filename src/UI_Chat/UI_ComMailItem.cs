/*
 * A mail list entry built as a GButton, binding one controller and four text fields by index once
 * the base has built them from the layout.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_ComMailItem : GButton
	{
		public Controller m_ctrl_open;
		public GTextField m_txt_name;
		public GTextField m_txt_from;
		public GTextField m_txt_update;
		public GTextField m_txt_time;
		public const string URL = "ui://feg8ydt6m76vw";

		public static UI_ComMailItem CreateInstance()
		{
			return (UI_ComMailItem)UIPackage.CreateObject("UI_Chat", "ComMailItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Only controller 1 and children 3, 6, 7 and 8 are bound. A reorder in the layout
			// would shift these lookups.
			m_ctrl_open = GetControllerAt(1);
			m_txt_name = (GTextField)GetChildAt(3);
			m_txt_from = (GTextField)GetChildAt(6);
			m_txt_update = (GTextField)GetChildAt(7);
			m_txt_time = (GTextField)GetChildAt(8);
		}
	}
}
