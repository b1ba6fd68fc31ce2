/*
 * Button subclass for one answer option that stores its second controller and its first child, a
 * loader, once the button is built.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Answer
{
	public class UI_ComAnswer : GButton
	{
		public Controller m_ctrl_anwser;
		public GLoader m_icon0;
		public const string URL = "ui://9mz4n85joozs5";

		public static UI_ComAnswer CreateInstance()
		{
			return (UI_ComAnswer)UIPackage.CreateObject("UI_Answer","ComAnswer");
		}
		
		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call must run first so that controllers and children exist before they are
			// fetched.
			base.ConstructFromXML(xml);
			
			m_ctrl_anwser = GetControllerAt(1);
			m_icon0 = (GLoader)GetChildAt(0);
		}
	}
}
