/*
 * Exposes a collection entry's nested item button and five text fields, each fetched by child
 * index after the base build. CreateInstance can return this type because the binder registers its
 * URL.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_CollectionItem : GButton
	{
		public GButton m_item;
		public GTextField m_name;
		public GTextField m_point;
		public GTextField m_changeRace;
		public GTextField m_count;
		public GTextField m_power;
		public const string URL = "ui://7hgl27bej2l3m";

		public static UI_CollectionItem CreateInstance()
		{
			return (UI_CollectionItem)UIPackage.CreateObject("UI_CollectionShop", "CollectionItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Child 0 is skipped and left unexposed.
			m_item = (GButton)GetChildAt(1);
			m_name = (GTextField)GetChildAt(2);
			m_point = (GTextField)GetChildAt(3);
			m_changeRace = (GTextField)GetChildAt(4);
			m_count = (GTextField)GetChildAt(5);
			m_power = (GTextField)GetChildAt(6);
		}
	}
}
