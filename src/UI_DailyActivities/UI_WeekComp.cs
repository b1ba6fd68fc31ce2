/*
 * Wraps the WeekComp component as a GLabel subclass and keeps its first controller once the base
 * class has built the component from the package.
 */
namespace UI_DailyActivities
{
	public class UI_WeekComp : FairyGUI.GLabel
	{
		public FairyGUI.Controller m_selectType;
		public const string URL = "ui://s51ai7dorbjz2q";

		public static UI_WeekComp CreateInstance()
		{
			return (UI_WeekComp)FairyGUI.UIPackage.CreateObject("UI_DailyActivities", "WeekComp");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			this.m_selectType = this.GetControllerAt(0);
		}
	}
}
