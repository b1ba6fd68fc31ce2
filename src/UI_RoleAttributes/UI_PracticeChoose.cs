/*
 * Binds the four buttons of the PracticeChoose item, named close, item, affirm and refuse, at
 * child indices 2, 6, 7 and 8. UI_PracticeWindow holds one of these as its child 18.
 */
using UnityEngine;
using FairyGUI;

namespace UI_RoleAttributes
{
	public class UI_PracticeChoose : GComponent
	{
		public GButton m_closeButton;
		public GButton m_itemButton;
		public GButton m_affirmButton;
		public GButton m_refuseButton;

		public const string URL = "ui://qqe8rdvlmzlo54";

		public static UI_PracticeChoose CreateInstance()
		{
			return (UI_PracticeChoose)UIPackage.CreateObject("UI_RoleAttributes", "PracticeChoose");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_closeButton = (GButton)GetChildAt(2);
			m_itemButton = (GButton)GetChildAt(6);
			m_affirmButton = (GButton)GetChildAt(7);
			m_refuseButton = (GButton)GetChildAt(8);
		}
	}
}
