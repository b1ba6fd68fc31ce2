/*
 * Exposes AddButton from UI_Public as a typed button, with its fields left null until
 * ConstructFromXML runs. After base setup, that method binds controller 1 and children 3 and 4,
 * leaving controller 0 unbound.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_AddButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_buttTypeCon;
		public FairyGUI.GTextField m_time;
		public FairyGUI.GImage m_redPoint;
		public const string URL = "ui://h3h6a5f0rpj4i8";

		public static UI_AddButton CreateInstance()
		{
			return (UI_AddButton)FairyGUI.UIPackage.CreateObject("UI_Public", "AddButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_buttTypeCon = GetControllerAt(1);
			m_time = (FairyGUI.GTextField)GetChildAt(3);
			m_redPoint = (FairyGUI.GImage)GetChildAt(4);
		}
	}
}
