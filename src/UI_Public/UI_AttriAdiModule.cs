/*
 * Binds the AttriAdiModule button from UI_Public to typed fields. CreateInstance asks the package
 * for the component and casts it, and ConstructFromXML then binds controllers 0 to 3 plus the
 * images at children 4 and 5.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_AttriAdiModule : FairyGUI.GButton
	{
		public FairyGUI.Controller m_attriCon;
		public FairyGUI.Controller m_showArrowsCon;
		public FairyGUI.Controller m_titleColor;
		public FairyGUI.Controller m_ctrl_bg;
		public FairyGUI.GImage m_red;
		public FairyGUI.GImage m_green;
		public const string URL = "ui://h3h6a5f0rpj4ia";

		public static UI_AttriAdiModule CreateInstance()
		{
			return (UI_AttriAdiModule)FairyGUI.UIPackage.CreateObject("UI_Public", "AttriAdiModule");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_attriCon = GetControllerAt(0);
			m_showArrowsCon = GetControllerAt(1);
			m_titleColor = GetControllerAt(2);
			m_ctrl_bg = GetControllerAt(3);
			// Children 0 to 3 are left unbound.
			m_red = (FairyGUI.GImage)GetChildAt(4);
			m_green = (FairyGUI.GImage)GetChildAt(5);
		}
	}
}
