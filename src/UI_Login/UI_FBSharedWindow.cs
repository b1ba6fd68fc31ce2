/*
 * Binds the share window, caching its close button and the list of share entries. Child 0 is left
 * unbound, so the indices start at 1.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Login
{
	public class UI_FBSharedWindow : GComponent
	{
		public GButton m_closeButton;
		public GList m_list_shareds;
		public const string URL = "ui://5ypvdcdqlck44h";

		public static UI_FBSharedWindow CreateInstance()
		{
			return (UI_FBSharedWindow)UIPackage.CreateObject("UI_Login", "FBSharedWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);
			m_closeButton = (GButton)GetChildAt(1);
			m_list_shareds = (GList)GetChildAt(2);
		}
	}
}
