/*
 * Registers custom component classes of the UI_DailyActivities package with FairyGUI's object
 * factory, each keyed by its package item URL. Once registered, creating that item, directly or as
 * a child of another component, yields the subclass instead of a plain FairyGUI object. BindAll
 * has to run before any of these components is created.
 */
namespace UI_DailyActivities
{
	public class UI_DailyActivitiesBinder
	{
		public static void BindAll()
		{
			// Four registrations pass a literal URL rather than a URL constant, so the string here
			// must match the item's URL exactly.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://s51ai7dojbu71", typeof(UI_DailyActivities.UI_participationButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_activeSlider.URL, typeof(UI_DailyActivities.UI_activeSlider));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://s51ai7dojbu7a", typeof(UI_DailyActivities.UI_awardView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://s51ai7dojbu7e", typeof(UI_DailyActivities.UI_lightShow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_DailyActivitiesWindow.URL, typeof(UI_DailyActivities.UI_DailyActivitiesWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_awardItemButton.URL, typeof(UI_DailyActivities.UI_awardItemButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_DailyActivitiesScheduleView.URL, typeof(UI_DailyActivities.UI_DailyActivitiesScheduleView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://s51ai7dojbu7o", typeof(UI_DailyActivities.UI_scheduleItemButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_DailyActivityComps.URL, typeof(UI_DailyActivities.UI_DailyActivityComps));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_WeekComp.URL, typeof(UI_DailyActivities.UI_WeekComp));
		}
	}
}
