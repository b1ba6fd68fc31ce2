/*
 * Repeats the plain attribute module's bindings for AttriAdiModuleCanInput and adds a text input.
 * After base setup, ConstructFromXML binds controllers 0 to 3, then children 3, 4 and 5 by index.
 */
using UI_Public;

namespace UI_Public
{
	public class UI_AttriAdiModuleCanInput : FairyGUI.GButton
	{
		public FairyGUI.Controller m_attriCon;
		public FairyGUI.Controller m_showArrowsCon;
		public FairyGUI.Controller m_titleColor;
		public FairyGUI.Controller m_ctrl_bg;
		public FairyGUI.GTextInput m_content;
		public FairyGUI.GImage m_red;
		public FairyGUI.GImage m_green;
		public const string URL = "ui://h3h6a5f0t98brbqc";

		public static UI_AttriAdiModuleCanInput CreateInstance()
		{
			return (UI_AttriAdiModuleCanInput)FairyGUI.UIPackage.CreateObject("UI_Public", "AttriAdiModuleCanInput");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			m_attriCon = GetControllerAt(0);
			m_showArrowsCon = GetControllerAt(1);
			m_titleColor = GetControllerAt(2);
			m_ctrl_bg = GetControllerAt(3);
			// Controllers and children are separate index lists, so index 3 is used for both a
			// controller and this child.
			m_content = (FairyGUI.GTextInput)GetChildAt(3);
			m_red = (FairyGUI.GImage)GetChildAt(4);
			m_green = (FairyGUI.GImage)GetChildAt(5);
		}
	}
}
