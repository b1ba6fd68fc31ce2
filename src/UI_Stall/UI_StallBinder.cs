/*
 * Maps each listed stall package URL to its class in FairyGUI's object factory, so later
 * CreateObject calls return these subclasses. It must run before the package's windows are built.
 */
namespace UI_Stall
{
	public class UI_StallBinder
	{
		public static void BindAll()
		{
			// This entry and the other entries with literal URLs depend on the string staying
			// equal to the item's URL, because there is no constant to share.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://954w4d4gjdl46", typeof(UI_Props));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://954w4d4gjdl47", typeof(UI_PetRanking));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_StoneCoinTimeButton.URL, typeof(UI_StoneCoinTimeButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_SetUpAStallWindow.URL, typeof(UI_SetUpAStallWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_recordTitle.URL, typeof(UI_recordTitle));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_PurchaseStallWindow.URL, typeof(UI_PurchaseStallWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://954w4d4gjdl4n", typeof(UI_PetDataTag));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_SkillIcon.URL, typeof(UI_SkillIcon));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://954w4d4gjdl4q", typeof(UI_Equipment));
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://954w4d4gryqdt", typeof(UI_PetDataTagView));
		}
	}
}
