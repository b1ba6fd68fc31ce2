/*
 * Button whose first child, another button, is exposed as m_item. Its URL matches the BagItem
 * registration in the package binder.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_BagItem : GButton
	{
		public GButton m_item;
		public const string URL = "ui://7hgl27bej2l3o";

		public static UI_BagItem CreateInstance()
		{
			return (UI_BagItem)UIPackage.CreateObject("UI_CollectionShop", "BagItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_item = (GButton)GetChildAt(0);
		}
	}
}
