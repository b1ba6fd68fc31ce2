/*
 * Button subclass whose only bound part is the nested button at child index 1, taken after the
 * base GButton has built its children.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_CntAttriExtraItem : GButton
	{
		public GButton m_item;
		public const string URL = "ui://afk6ipzjs3wkhl";

		public static UI_CntAttriExtraItem CreateInstance()
		{
			return (UI_CntAttriExtraItem)UIPackage.CreateObject("UI_Family", "CntAttriExtraItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_item = (GButton)GetChildAt(1);
		}
	}
}
