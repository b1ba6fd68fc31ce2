/*
 * Wraps the reward box button, binding its light controller and its first transition so callers
 * can switch the light and play m_t0.
 */
namespace UI_Welfare
{
	public class UI_boxItemButton : FairyGUI.GButton
	{
		public FairyGUI.Controller m_isShowLight;
		public FairyGUI.Transition m_t0;
		public const string URL = "ui://3in80djysjpls";

		public static UI_boxItemButton CreateInstance()
		{
			return (UI_boxItemButton)FairyGUI.UIPackage.CreateObject("UI_Welfare", "boxItemButton");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_isShowLight = this.GetControllerAt(0);
			// The transition index counts the component's transitions, apart from its children.
			this.m_t0 = this.GetTransitionAt(0);
		}
	}
}
