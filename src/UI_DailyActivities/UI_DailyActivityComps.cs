/*
 * Typed wrapper over the DailyActivityComps component that exposes its two controllers, two
 * background images and a title text field after FairyGUI builds it.
 */
namespace UI_DailyActivities
{
	public class UI_DailyActivityComps : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_selectState;
		public FairyGUI.Controller m_contentState;
		public FairyGUI.GImage m_bg;
		public FairyGUI.GImage m_bg_1;
		public FairyGUI.GTextField m_title;
		public const string URL = "ui://s51ai7dorbjz2m";

		public static UI_DailyActivityComps CreateInstance()
		{
			return (UI_DailyActivityComps)FairyGUI.UIPackage.CreateObject("UI_DailyActivities", "DailyActivityComps");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controllers and children use separate index spaces: controllers 0 and 1 are bound,
			// and among children only 0, 1 and 3 are, with child 2 left without a field.
			this.m_selectState = this.GetControllerAt(0);
			this.m_contentState = this.GetControllerAt(1);
			this.m_bg = (FairyGUI.GImage)this.GetChildAt(0);
			this.m_bg_1 = (FairyGUI.GImage)this.GetChildAt(1);
			this.m_title = (FairyGUI.GTextField)this.GetChildAt(3);
		}
	}
}
