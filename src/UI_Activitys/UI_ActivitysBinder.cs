/*
 * Registers C# classes with FairyGUI's UIObjectFactory, so that when UIPackage creates one of
 * these UI_Activitys package items it builds the registered class instead of a plain GComponent or
 * GButton. Each call pairs one package item URL with one type. Some calls pass a literal URL and
 * others pass the class's own URL constant, and either way the string must match the item's URL
 * exactly. BindAll must run before any of these items is created, because every CreateInstance and
 * every typed child cast in the wrappers below expects the registered class.
 */
namespace UI_Activitys
{
	public class UI_ActivitysBinder
	{
		/// <summary>
		/// Creates no objects. It only records which class to build for each URL, so any object
		/// created before this runs keeps its base FairyGUI type, and later casts on it to the
		/// wrapper class fail.
		/// </summary>
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wy6qmgrbak", typeof(UI_FirstRechargeNewView));
			// Calls that use a class's URL constant share the string that class declares, so only
			// the constant needs editing if the item's URL changes. Calls with a literal must be
			// edited here.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CntNewRechargeItem.URL, typeof(UI_CntNewRechargeItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wy6qmgrbap", typeof(UI_LimitActivityNewQuotaGiftView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wy6qmgrbaq", typeof(UI_newQuotaGiftButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_BeginnerPointBtn.URL, typeof(UI_BeginnerPointBtn));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyczesrb89", typeof(UI_QiXiActivityPreviewWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyg2921t", typeof(UI_SevenDayActivityView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyg2921w", typeof(UI_SevenDayTaskItem));
			// UI_CardTypeItem1 casts its first two children to UI_MonthlyCardItem1 and
			// UI_CardAwardItem2, so both registrations must be in place before that item is built.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CardAwardItem2.URL, typeof(UI_CardAwardItem2));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wygj71rb7c", typeof(UI_LimitActivitiesWarMakesView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wygj71rb7g", typeof(UI_awardItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wygjblrb7o", typeof(UI_FirstRechargeView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyj2l337", typeof(UI_PreferentialActivityPreviewWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CollectShopActivityView.URL, typeof(UI_CollectShopActivityView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wynie129", typeof(UI_PointBtn));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyoi3gb6t", typeof(UI_PerpetualActivitiesWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyoi3gb6u", typeof(UI_PerpetualActivityTiredToChargeView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyoi3gb6x", typeof(UI_perpetualTiredToChargeAwardButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyoo4urb8f", typeof(UI_GuoQingActivityWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_Button2.URL, typeof(UI_Button2));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CntSpeek.URL, typeof(UI_CntSpeek));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ComModelGuoqing.URL, typeof(UI_ComModelGuoqing));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wypd0vr3a", typeof(UI_WeeklyCardWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_BeginnerTaskActivityView.URL, typeof(UI_BeginnerTaskActivityView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_BeginnerTaskItem.URL, typeof(UI_BeginnerTaskItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wypnq85", typeof(UI_LimitActivitiesWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyqvbq31", typeof(UI_PointClickBtn));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyr5g5rb85", typeof(UI_SevenDayBeginnerActivityView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ChronicleWindow.URL, typeof(UI_ChronicleWindow));
			// UI_BeginnerTaskActivityView casts its children 19 to 22 to UI_BeginnerPointBtn and
			// child 23 to UI_beginnerAniItem, so it depends on both of these registrations.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyrtkcrbab", typeof(UI_beginnerAniItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CarefullySelectShopPreviewWindow.URL, typeof(UI_CarefullySelectShopPreviewWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyupkt1s", typeof(UI_GetRecommendTipsWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyutzfr3w", typeof(UI_MonthlyCardItem1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CardTypeItem1.URL, typeof(UI_CardTypeItem1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyutzfrbaw", typeof(UI_MonthCardActivityPreviewWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_BalloonItem.URL, typeof(UI_BalloonItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyv1r8rb92", typeof(UI_DanmuItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_DanmuButton.URL, typeof(UI_DanmuButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ComStone.URL, typeof(UI_ComStone));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ComChatInfo.URL, typeof(UI_ComChatInfo));
			// UI_ComChatInfo casts its child 3 to UI_ChatUpButton, and UI_ComModelGuoqing casts
			// its child 1 to UI_CntSpeek, so both depend on these registrations.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ChatUpButton.URL, typeof(UI_ChatUpButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyvje03v", typeof(UI_SevenDayDigView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://br60o1wyx325b6z", typeof(UI_SecrectGuaranteeView));
		}
	}
}
