/*
 * Wraps the UI_Popup gemItem component, binding controller 0 and the item button, the name text
 * and m_attriText at children 1 to 3, and leaving child 0 unbound.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Popup
{
	public class UI_gemItem : GComponent
	{
		public Controller m_isInlay;
		public GButton m_item;
		public GTextField m_name;
		public GTextField m_attriText;

		public const string URL = "ui://ipdp1w81vos373";

		public static UI_gemItem CreateInstance()
		{
			return (UI_gemItem)UIPackage.CreateObject("UI_Popup", "gemItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_isInlay = GetControllerAt(0);
			m_item = (GButton)GetChildAt(1);
			m_name = (GTextField)GetChildAt(2);
			m_attriText = (GTextField)GetChildAt(3);
		}
	}
}
