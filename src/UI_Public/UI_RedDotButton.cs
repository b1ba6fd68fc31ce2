/*
 * Button wrapper that binds only its second controller (index 1) as m_ctrl_num. Controller 0 is
 * not cached here.
 */
namespace UI_Public
{
	public class UI_RedDotButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_ctrl_num;
		public const string URL = "ui://h3h6a5f0m76v10h";

		public static UI_RedDotButton CreateInstance()
		{
			return (UI_RedDotButton)FairyGUI.UIPackage.CreateObject("UI_Public", "RedDotButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_ctrl_num = GetControllerAt(1);
		}
	}
}
