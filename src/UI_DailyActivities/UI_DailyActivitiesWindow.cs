/*
 * Typed wrapper over the DailyActivitiesWindow component that caches its first controller and six
 * children in fields once FairyGUI has built it from the package.
 */
namespace UI_DailyActivities
{
	public class UI_DailyActivitiesWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_isShowSchedule;
		public FairyGUI.GButton m_Bg;
		public FairyGUI.GComponent m_cnt_resource;
		public UI_DailyActivities.UI_awardView m_awardView;
		public FairyGUI.GList m_tabList;
		public FairyGUI.GList m_activitiesList;
		public UI_DailyActivities.UI_DailyActivitiesScheduleView m_dailyActivitiesScheduleView;
		public const string URL = "ui://s51ai7dojbu7j";

		public static UI_DailyActivitiesWindow CreateInstance()
		{
			return (UI_DailyActivitiesWindow)FairyGUI.UIPackage.CreateObject("UI_DailyActivities", "DailyActivitiesWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// Controller index 0 is the first controller declared on the component. Child indices
			// 1, 4 and 7 are skipped and have no field.
			this.m_isShowSchedule = this.GetControllerAt(0);
			this.m_Bg = (FairyGUI.GButton)this.GetChildAt(0);
			this.m_cnt_resource = (FairyGUI.GComponent)this.GetChildAt(2);
			// This cast, like the one at child 8, succeeds only if UI_awardView and
			// UI_DailyActivitiesScheduleView were registered before the window was created,
			// because nested children come from the same factory.
			this.m_awardView = (UI_DailyActivities.UI_awardView)this.GetChildAt(3);
			this.m_tabList = (FairyGUI.GList)this.GetChildAt(5);
			this.m_activitiesList = (FairyGUI.GList)this.GetChildAt(6);
			this.m_dailyActivitiesScheduleView = (UI_DailyActivities.UI_DailyActivitiesScheduleView)this.GetChildAt(8);
		}
	}
}
