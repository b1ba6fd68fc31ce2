/*
 * Component with add and remove buttons and a count field, each bound by index after the base
 * class builds its children.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_CounterItem : GComponent
	{
		public GButton m_addBtn;
		public GButton m_delBtn;
		public GTextInput m_count;
		public const string URL = "ui://afk6ipzjqg849m";

		public static UI_CounterItem CreateInstance()
		{
			return (UI_CounterItem)UIPackage.CreateObject("UI_Family", "CounterItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_addBtn = (GButton)GetChildAt(1);
			m_delBtn = (GButton)GetChildAt(2);
			// The count is a GTextInput, so the user can also type into its text.
			m_count = (GTextInput)GetChildAt(3);
		}
	}
}
