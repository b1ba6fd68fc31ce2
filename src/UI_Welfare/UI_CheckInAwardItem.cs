/*
 * Button subclass for a list row that exposes a rich-text label and a nested award list, both
 * bound by position once the base class has built the children.
 */
using UnityEngine;
using FairyGUI;
using FairyGUI.Utils;


namespace UI_Welfare
{
	public class UI_CheckInAwardItem : GButton
	{
		public GRichTextField m_rankingText;
		public GList m_awardList;
		public const string URL = "ui://3in80djyryqd1e";

		public static UI_CheckInAwardItem CreateInstance()
		{
			return (UI_CheckInAwardItem)UIPackage.CreateObject("UI_Welfare","CheckInAwardItem");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 and 1 are not captured here; the bound texts start at index 2.
			m_rankingText = (GRichTextField)GetChildAt(2);
			m_awardList = (GList)GetChildAt(3);
		}
	}
}
