/*
 * Registers the custom classes of the UI_Privilege package with FairyGUI's object factory. Package
 * items then come out as their typed wrappers, whether created directly through CreateInstance or
 * as children of another component. Call BindAll before creating any of them; without it the
 * factory builds plain base types and every cast to these classes fails.
 */
using FairyGUI;

namespace UI_Privilege
{
	public class UI_PrivilegeBinder
	{
		public static void BindAll()
		{
			// Some entries use literal URLs and others use URL constants. Both map the same kind
			// of package item identifier to a class.
			UIObjectFactory.SetPackageItemExtension("ui://kownytwh8lkfb", typeof(UI_GiftItem));
			UIObjectFactory.SetPackageItemExtension(UI_SelectGiftView.URL, typeof(UI_SelectGiftView));
			UIObjectFactory.SetPackageItemExtension(UI_SelectGiftItemWindow.URL, typeof(UI_SelectGiftItemWindow));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwh8lkfe", typeof(UI_GiftSelectItem));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwh8lkff", typeof(UI_GiftRewardItem));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhgj71r1g", typeof(UI_MonthlyCardView));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhgj71r1h", typeof(UI_CardTypeItem));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhgj71r1i", typeof(UI_MonthlyCardItem));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhgj71r1s", typeof(UI_CardAwardItem));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhhw3p12", typeof(UI_BravePrayerRewardItem));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhhw3p15", typeof(UI_ComPrayerView));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhhw3pm", typeof(UI_BravePrayerView));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhihzah", typeof(UI_MonthPopWindow));
			UIObjectFactory.SetPackageItemExtension(UI_PrivilegeShopView.URL, typeof(UI_PrivilegeShopView));
			UIObjectFactory.SetPackageItemExtension(UI_privilegeShopItem.URL, typeof(UI_privilegeShopItem));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhlwcd16", typeof(UI_ComPrayerItemTitle));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhlwcd17", typeof(UI_ComPrayerRewardChoose));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhlwcd18", typeof(UI_ComPrayerRewardChoose2));
			UIObjectFactory.SetPackageItemExtension(UI_WeeklyCardWindow.URL, typeof(UI_WeeklyCardWindow));
			UIObjectFactory.SetPackageItemExtension(UI_PrivilegeGemShopView.URL, typeof(UI_PrivilegeGemShopView));
			UIObjectFactory.SetPackageItemExtension(UI_privilegeGemShopItem.URL, typeof(UI_privilegeGemShopItem));
			// The window's own children all rely on their registrations in this method: the
			// showcase, gift, prayer, monthly card and both shop views.
			UIObjectFactory.SetPackageItemExtension(UI_PrivilegeActivityWindow.URL, typeof(UI_PrivilegeActivityWindow));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhuhbuc", typeof(UI_ComPrivilegeItem));
			UIObjectFactory.SetPackageItemExtension(UI_PrivilegeShowView.URL, typeof(UI_PrivilegeShowView));
			// The entries for UI_MonthlyCardItem1 and UI_CardTypeItem1 register separate classes
			// under their own identifiers, distinct from UI_MonthlyCardItem and UI_CardTypeItem.
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhutzfr3w", typeof(UI_MonthlyCardItem1));
			UIObjectFactory.SetPackageItemExtension("ui://kownytwhutzfr3x", typeof(UI_CardTypeItem1));
		}
	}
}
