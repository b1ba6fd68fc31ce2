/*
 * Registers five VIP component URLs with UIObjectFactory so the package builds them as these
 * classes. UI_VipWindow's casts of its children rely on this running first.
 */
using FairyGUI;

namespace UI_VIP
{
	public class UI_VIPBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_RewardItem.URL, typeof(UI_RewardItem));
			UIObjectFactory.SetPackageItemExtension(UI_GiftButton.URL, typeof(UI_GiftButton));
			UIObjectFactory.SetPackageItemExtension(UI_ButtonVipShop.URL, typeof(UI_ButtonVipShop));
			UIObjectFactory.SetPackageItemExtension(UI_VipWindow.URL, typeof(UI_VipWindow));
			UIObjectFactory.SetPackageItemExtension(UI_VipLevelView.URL, typeof(UI_VipLevelView));
		}
	}
}
