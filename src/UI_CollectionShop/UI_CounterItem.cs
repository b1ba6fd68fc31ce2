/*
 * Counter with an editable count input, a title, and add and remove buttons, all bound by child
 * index after the base build. The class holds no counting logic itself.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_CollectionShop
{
	public class UI_CounterItem : GComponent
	{
		public GTextInput m_count;
		public GTextField m_title;
		public GButton m_addBtn;
		public GButton m_delBtn;
		public const string URL = "ui://7hgl27bepocme";

		public static UI_CounterItem CreateInstance()
		{
			return (UI_CounterItem)UIPackage.CreateObject("UI_CollectionShop", "CounterItem");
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
