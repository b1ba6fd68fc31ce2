/*
 * A horn list entry built as a GButton. Its only bound child is the button at index 0, kept in
 * m_bagItem after the base constructs the layout.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_ComHornItem : GButton
	{
		public GButton m_bagItem;
		public const string URL = "ui://feg8ydt6gzni2r";

		public static UI_ComHornItem CreateInstance()
		{
			return (UI_ComHornItem)UIPackage.CreateObject("UI_Chat", "ComHornItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_bagItem = (GButton)GetChildAt(0);
		}
	}
}
