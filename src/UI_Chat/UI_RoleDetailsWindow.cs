/*
 * A window whose child 0 is cast to UI_RoleDetailsView, so that child must be built as that class
 * for the cast to succeed.
 */
using FairyGUI;
using FairyGUI.Utils;

namespace UI_Chat
{
	public class UI_RoleDetailsWindow : GComponent
	{
		public UI_RoleDetailsView m_RoleDetailsView;
		public const string URL = "ui://feg8ydt6m76v1m";

		public static UI_RoleDetailsWindow CreateInstance()
		{
			return (UI_RoleDetailsWindow)UIPackage.CreateObject("UI_Chat", "RoleDetailsWindow");
		}

		public override void ConstructFromXML(XML xml)
		{
			base.ConstructFromXML(xml);

			m_RoleDetailsView = (UI_RoleDetailsView)GetChildAt(0);
		}
	}
}
