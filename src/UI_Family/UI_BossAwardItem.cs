/*
 * Wraps a FairyGUI component whose only bound child is a button. CreateInstance builds it from the
 * UI_Family package, and ConstructFromXML binds the child at index 0.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_BossAwardItem : GComponent
	{
		public GButton m_item;
		public const string URL = "ui://afk6ipzjqg849k";

		public static UI_BossAwardItem CreateInstance()
		{
			return (UI_BossAwardItem)UIPackage.CreateObject("UI_Family", "BossAwardItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_item = (GButton)GetChildAt(0);
		}
	}
}
