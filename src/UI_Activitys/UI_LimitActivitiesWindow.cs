/*
 * Gives typed access to the LimitActivitiesWindow container. It holds nine activity views as
 * nested components, plus a background button and a button list. m_activityCtr is the window's
 * first controller. ConstructFromXML caches each view by its child position so other code can
 * reach any activity panel directly. Each nested view is cast to its own binding class, so every
 * one of those classes must be registered with FairyGUI's object factory before this window is
 * created.
 */
namespace UI_Activitys
{
	public class UI_LimitActivitiesWindow : FairyGUI.GComponent
	{
		public FairyGUI.Controller m_activityCtr;
		public FairyGUI.GButton m_Bg;
		public UI_SevenDayActivityView m_SevenDayActivityView;
		public UI_SevenDayBeginnerActivityView m_SevenDayBeginnerActivityView;
		public UI_SevenDayDigView m_SevenDayDigView;
		public UI_LimitActivitiesWarMakesView m_LimitActivitiesWarMakesView;
		public UI_FirstRechargeView m_FirstRechargeView;
		public UI_BeginnerTaskActivityView m_BeginnerTaskActivityView;
		public UI_FirstRechargeNewView m_FirstRechargeNewView;
		public UI_LimitActivityNewQuotaGiftView m_LimitActivityNewQuotaGiftView;
		public UI_WeeklyCardWindow m_WeeklyCardWindow;
		public FairyGUI.GList m_list_btns;
		public const string URL = "ui://br60o1wypnq85";

		public static UI_LimitActivitiesWindow CreateInstance()
		{
			return (UI_LimitActivitiesWindow)FairyGUI.UIPackage.CreateObject("UI_Activitys", "LimitActivitiesWindow");
		}

		public override void ConstructFromXML(FairyGUI.Utils.XML xml)
		{
			base.ConstructFromXML(xml);

			// The base call has already built every child, including the nested views, so by the
			// next lines each view's own ConstructFromXML has run and its fields are usable.
			m_activityCtr = GetControllerAt(0);
			m_Bg = (FairyGUI.GButton)GetChildAt(0);
			// Children 1 and 2 are unbound. The views sit at positions 3 to 11 in a fixed order,
			// and moving any of them in the editor breaks these casts.
			m_SevenDayActivityView = (UI_SevenDayActivityView)GetChildAt(3);
			m_SevenDayBeginnerActivityView = (UI_SevenDayBeginnerActivityView)GetChildAt(4);
			m_SevenDayDigView = (UI_SevenDayDigView)GetChildAt(5);
			m_LimitActivitiesWarMakesView = (UI_LimitActivitiesWarMakesView)GetChildAt(6);
			m_FirstRechargeView = (UI_FirstRechargeView)GetChildAt(7);
			m_BeginnerTaskActivityView = (UI_BeginnerTaskActivityView)GetChildAt(8);
			m_FirstRechargeNewView = (UI_FirstRechargeNewView)GetChildAt(9);
			m_LimitActivityNewQuotaGiftView = (UI_LimitActivityNewQuotaGiftView)GetChildAt(10);
			m_WeeklyCardWindow = (UI_WeeklyCardWindow)GetChildAt(11);
			// The button list is the last bound child, at index 12, directly after the nine views.
			m_list_btns = (FairyGUI.GList)GetChildAt(12);
		}
	}
}
