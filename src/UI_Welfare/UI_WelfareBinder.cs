/*
 * Tells FairyGUI which class to create for each welfare resource URL. BindAll adds twenty-four
 * URL-to-type pairs. After that, creating one of these resources, or any component that contains
 * one, yields the typed subclass, whose ConstructFromXML then fills its fields. Without this step,
 * the casts in CreateInstance and in parent bindings such as UI_WelfareWindow fail.
 */
using FairyGUI;

namespace UI_Welfare
{
	public class UI_WelfareBinder
	{
		/// <summary>
		/// Call this once before any welfare component is created, since objects built earlier keep
		/// their plain type. Each line only adds a mapping, so their order does not matter.
		/// </summary>
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_RecommendView.URL, typeof(UI_RecommendView));
			UIObjectFactory.SetPackageItemExtension(UI_ServerExpView.URL, typeof(UI_ServerExpView));
			// The wheel types are needed for UI_onlineLotteryView's child casts, and the view
			// types registered here are needed by UI_WelfareWindow.
			UIObjectFactory.SetPackageItemExtension(UI_ComWheel.URL, typeof(UI_ComWheel));
			UIObjectFactory.SetPackageItemExtension(UI_ComWheelPoint.URL, typeof(UI_ComWheelPoint));
			UIObjectFactory.SetPackageItemExtension(UI_WelfareSelectGiftView.URL, typeof(UI_WelfareSelectGiftView));
			UIObjectFactory.SetPackageItemExtension(UI_GiftItem.URL, typeof(UI_GiftItem));
			UIObjectFactory.SetPackageItemExtension(UI_GiftRewardItem.URL, typeof(UI_GiftRewardItem));
			// The blessing panel and its award item are both registered, because the panel casts
			// fourteen children to UI_ancientAwardItem.
			UIObjectFactory.SetPackageItemExtension(UI_WelfareAncientBenedictionView.URL, typeof(UI_WelfareAncientBenedictionView));
			UIObjectFactory.SetPackageItemExtension(UI_ancientAwardItem.URL, typeof(UI_ancientAwardItem));
			UIObjectFactory.SetPackageItemExtension(UI_abcuebtRecord.URL, typeof(UI_abcuebtRecord));
			UIObjectFactory.SetPackageItemExtension(UI_AncientBenedictionRecordView.URL, typeof(UI_AncientBenedictionRecordView));
			UIObjectFactory.SetPackageItemExtension(UI_recommendAwardItem.URL, typeof(UI_recommendAwardItem));
			UIObjectFactory.SetPackageItemExtension(UI_CheckInAwardItem.URL, typeof(UI_CheckInAwardItem));
			UIObjectFactory.SetPackageItemExtension(UI_WelfareDailyCheckInAwardView.URL, typeof(UI_WelfareDailyCheckInAwardView));
			UIObjectFactory.SetPackageItemExtension(UI_upgradePoliteItem.URL, typeof(UI_upgradePoliteItem));
			UIObjectFactory.SetPackageItemExtension(UI_WelfareUpgradePoliteView.URL, typeof(UI_WelfareUpgradePoliteView));
			UIObjectFactory.SetPackageItemExtension(UI_WelfareWindow.URL, typeof(UI_WelfareWindow));
			UIObjectFactory.SetPackageItemExtension(UI_onlineLotteryItem.URL, typeof(UI_onlineLotteryItem));
			UIObjectFactory.SetPackageItemExtension(UI_onlineLotteryView.URL, typeof(UI_onlineLotteryView));
			UIObjectFactory.SetPackageItemExtension(UI_WelfarePackageCodeView.URL, typeof(UI_WelfarePackageCodeView));
			UIObjectFactory.SetPackageItemExtension(UI_WelfareOnlineLotteryView.URL, typeof(UI_WelfareOnlineLotteryView));
			UIObjectFactory.SetPackageItemExtension(UI_signInAwardItem.URL, typeof(UI_signInAwardItem));
			UIObjectFactory.SetPackageItemExtension(UI_boxItemButton.URL, typeof(UI_boxItemButton));
			UIObjectFactory.SetPackageItemExtension(UI_WelfareDailyCheckInView.URL, typeof(UI_WelfareDailyCheckInView));
		}
	}
}
