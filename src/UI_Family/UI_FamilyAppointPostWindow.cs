/*
 * Component that binds confirm and cancel buttons and a list at indices 2 to 4, after the base
 * class has built its children. CreateInstance returns it typed from the package.
 */
using UnityEngine;
using FairyGUI;

namespace UI_Family
{
	public class UI_FamilyAppointPostWindow : GComponent
	{
		public GButton m_confirmButton;
		public GButton m_cancelButton;
		public GList m_postList;
		public const string URL = "ui://afk6ipzjqg6033";

		public static UI_FamilyAppointPostWindow CreateInstance()
		{
			return (UI_FamilyAppointPostWindow)UIPackage.CreateObject("UI_Family", "FamilyAppointPostWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_confirmButton = (GButton)GetChildAt(2);
			m_cancelButton = (GButton)GetChildAt(3);
			m_postList = (GList)GetChildAt(4);
		}
	}
}
