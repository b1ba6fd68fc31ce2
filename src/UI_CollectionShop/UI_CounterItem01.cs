/*
 * Uses the same child layout as UI_CounterItem: indices 1 to 4 hold the count input, title, add
 * button and delete button. It is bound to a separate package item with its own URL, so the two
 * types cannot be cast to each other.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_CounterItem01 : GComponent
	{
		public GTextInput m_count;
		public GTextField m_title;
		public GButton m_addBtn;
		public GButton m_delBtn;
		public const string URL = "ui://7hgl27bej2l3q";

		public static UI_CounterItem01 CreateInstance()
		{
			return (UI_CounterItem01)UIPackage.CreateObject("UI_CollectionShop", "CounterItem01");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_count = (GTextInput)GetChildAt(1);
			m_title = (GTextField)GetChildAt(2);
			m_addBtn = (GButton)GetChildAt(3);
			m_delBtn = (GButton)GetChildAt(4);
		}
	}
}
