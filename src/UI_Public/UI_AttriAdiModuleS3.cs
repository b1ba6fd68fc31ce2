/*
 * Binds AttriAdiModuleS3 the same way as the plain attribute module. After base setup,
 * ConstructFromXML binds four controllers at indices 0 to 3 and two images at children 4 and 5.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_AttriAdiModuleS3 : FairyGUI.GButton
	{
		public FairyGUI.Controller m_attriCon;
		public FairyGUI.Controller m_showArrowsCon;
		public FairyGUI.Controller m_titleColor;
		public FairyGUI.Controller m_ctrl_bg;
		public FairyGUI.GImage m_red;
		public FairyGUI.GImage m_green;
		public const string URL = "ui://h3h6a5f0m68gbky";

		/// <summary>
		/// The cast throws InvalidCastException if the object the package creates is not of this
		/// type.
		/// </summary>
		public static UI_AttriAdiModuleS3 CreateInstance()
		{
			return (UI_AttriAdiModuleS3)FairyGUI.UIPackage.CreateObject("UI_Public", "AttriAdiModuleS3");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_attriCon = GetControllerAt(0);
			m_showArrowsCon = GetControllerAt(1);
			m_titleColor = GetControllerAt(2);
			m_ctrl_bg = GetControllerAt(3);
			m_red = (FairyGUI.GImage)GetChildAt(4);
			m_green = (FairyGUI.GImage)GetChildAt(5);
		}
	}
}
