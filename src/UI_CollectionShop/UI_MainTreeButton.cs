/*
 * Tree header button that exposes only its second controller, index 1, as m_expanded; the first
 * controller is not exposed.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_MainTreeButton : GButton
	{
		public Controller m_expanded;
		public const string URL = "ui://7hgl27bej2l3k";

		public static UI_MainTreeButton CreateInstance()
		{
			return (UI_MainTreeButton)UIPackage.CreateObject("UI_CollectionShop", "MainTreeButton");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_expanded = GetControllerAt(1);
		}
	}
}
