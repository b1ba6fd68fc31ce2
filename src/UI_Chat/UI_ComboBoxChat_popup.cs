/*
 * The popup list for a chat combo box, binding the GList at child index 1; child 0 gets no field.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_ComboBoxChat_popup : GComponent
	{
		public GList m_list;
		public const string URL = "ui://feg8ydt6ah5c16z";

		public static UI_ComboBoxChat_popup CreateInstance()
		{
			return (UI_ComboBoxChat_popup)UIPackage.CreateObject("UI_Chat", "ComboBoxChat_popup");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_list = (GList)GetChildAt(1);
		}
	}
}
