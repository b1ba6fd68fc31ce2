/*
 * Typed wrapper over the DailyActivitiesScheduleView package component. CreateInstance builds it
 * through UIPackage, and FairyGUI then calls ConstructFromXML. That method caches a list, seven
 * UI_WeekComp children and a close button into public fields by child position.
 */
namespace UI_DailyActivities
{
	public class UI_DailyActivitiesScheduleView : FairyGUI.GComponent
	{
		public FairyGUI.GList m_scheduleList;
		public UI_DailyActivities.UI_WeekComp m_week_0;
		public UI_DailyActivities.UI_WeekComp m_week_1;
		public UI_DailyActivities.UI_WeekComp m_week_2;
		public UI_DailyActivities.UI_WeekComp m_week_3;
		public UI_DailyActivities.UI_WeekComp m_week_4;
		public UI_DailyActivities.UI_WeekComp m_week_5;
		public UI_DailyActivities.UI_WeekComp m_week_6;
		public FairyGUI.GButton m_closeButton;
		public const string URL = "ui://s51ai7dojbu7l";

		public static UI_DailyActivitiesScheduleView CreateInstance()
		{
			return (UI_DailyActivitiesScheduleView)FairyGUI.UIPackage.CreateObject("UI_DailyActivities", "DailyActivitiesScheduleView");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			// The base call creates the children, so every lookup below has to come after it.
			base.ConstructFromXML(xml);

			// Indices are positions in the component's child list, and children 0 to 4 have no
			// field. If the child at a bound index has another type, the cast throws
			// InvalidCastException.
			this.m_scheduleList = (FairyGUI.GList)this.GetChildAt(5);
			// The week children sit at consecutive positions, so m_week_0 to m_week_6 map one to
			// one onto indices 6 through 12. Each cast needs UI_WeekComp registered before the
			// view is created.
			this.m_week_0 = (UI_DailyActivities.UI_WeekComp)this.GetChildAt(6);
			this.m_week_1 = (UI_DailyActivities.UI_WeekComp)this.GetChildAt(7);
			this.m_week_2 = (UI_DailyActivities.UI_WeekComp)this.GetChildAt(8);
			this.m_week_3 = (UI_DailyActivities.UI_WeekComp)this.GetChildAt(9);
			this.m_week_4 = (UI_DailyActivities.UI_WeekComp)this.GetChildAt(10);
			this.m_week_5 = (UI_DailyActivities.UI_WeekComp)this.GetChildAt(11);
			this.m_week_6 = (UI_DailyActivities.UI_WeekComp)this.GetChildAt(12);
			this.m_closeButton = (FairyGUI.GButton)this.GetChildAt(13);
		}
	}
}
