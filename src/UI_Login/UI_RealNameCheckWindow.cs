/*
 * Binds the real-name check dialog, caching the check button, the name and ID inputs and a tips
 * text from children 2, 5, 6 and 7 after base construction.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_RealNameCheckWindow : GComponent
	{
		public GButton m_checkBtn;
		public GTextInput m_inputName;
		public GTextInput m_inputID;
		public GTextField m_checkTips;
		public const string URL = "ui://5ypvdcdqupkt1i";

		public static UI_RealNameCheckWindow CreateInstance()
		{
			return (UI_RealNameCheckWindow)UIPackage.CreateObject("UI_Login", "RealNameCheckWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_checkBtn = (GButton)GetChildAt(2);
			m_inputName = (GTextInput)GetChildAt(5);
			m_inputID = (GTextInput)GetChildAt(6);
			m_checkTips = (GTextField)GetChildAt(7);
		}
	}
}
