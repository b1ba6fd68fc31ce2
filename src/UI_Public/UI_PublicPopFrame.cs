/*
 * Button wrapper that caches a close controller, a hide-title controller and the close button at
 * child index 1 once XML construction is done. UI_NoticeConfirmWindow embeds it as its frame.
 */
namespace UI_Public
{
	public class UI_PublicPopFrame : FairyGUI.GButton
	{
		public FairyGUI.Controller m_ctrl_close;
		public FairyGUI.Controller m_ctrl_hideTitle;
		public FairyGUI.GButton m_closeButton;
		public const string URL = "ui://h3h6a5f0m68gblj";

		public static UI_PublicPopFrame CreateInstance()
		{
			return (UI_PublicPopFrame)FairyGUI.UIPackage.CreateObject("UI_Public", "PublicPopFrame");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_close = GetControllerAt(0);
			m_ctrl_hideTitle = GetControllerAt(1);
			m_closeButton = (FairyGUI.GButton)GetChildAt(1);
		}
	}
}
