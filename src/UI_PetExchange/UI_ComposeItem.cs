/*
 * Binds the item button, name text and image at indices 2, 3 and 5 of the UI_PetExchange
 * ComposeItem button; UI_PetExchangeBinder.BindAll registers this class for URL so that
 * CreateInstance's cast succeeds.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_PetExchange
{
	public class UI_ComposeItem : GButton
	{
		public GButton m_item;
		public GTextField m_name;
		public GImage m_redpoint;

		public const string URL = "ui://3r5um2osmqzt7";

		public static UI_ComposeItem CreateInstance()
		{
			return (UI_ComposeItem)UIPackage.CreateObject("UI_PetExchange", "ComposeItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_item = (GButton)GetChildAt(2);
			m_name = (GTextField)GetChildAt(3);
			m_redpoint = (GImage)GetChildAt(5);
		}
	}
}
