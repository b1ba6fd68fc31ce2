/*
 * Button subclass for a reward row that binds a controller, a rich-text field and a list by index.
 * CreateInstance casts the package object to this type and throws if another type comes back.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_CheckInAwardItem : GButton
	{
		public Controller m_isWinCon;
		public GRichTextField m_rankingText;
		public GList m_awardList;
		public const string URL = "ui://afk6ipzjlkw33f";

		public static UI_CheckInAwardItem CreateInstance()
		{
			return (UI_CheckInAwardItem)UIPackage.CreateObject("UI_Family", "CheckInAwardItem");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_isWinCon = GetControllerAt(0);
			m_rankingText = (GRichTextField)GetChildAt(2);
			m_awardList = (GList)GetChildAt(3);
		}
	}
}
