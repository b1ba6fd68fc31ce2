/*
 * Component with a text input between two buttons, all bound by index after the base constructor
 * runs.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_FamilyApplyForJoinWindow : GComponent
	{
		public GButton m_sponsorImpeachButton;
		public GTextInput m_excuseText;
		public GButton m_closeButton;
		public const string URL = "ui://afk6ipzjqg6031";

		public static UI_FamilyApplyForJoinWindow CreateInstance()
		{
			return (UI_FamilyApplyForJoinWindow)UIPackage.CreateObject("UI_Family", "FamilyApplyForJoinWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Children 0 to 4 are unbound. The three bound children must stay at indices 5, 6 and
			// 7 with these types.
			m_sponsorImpeachButton = (GButton)GetChildAt(5);
			m_excuseText = (GTextInput)GetChildAt(6);
			m_closeButton = (GButton)GetChildAt(7);
		}
	}
}
