/*
 * Registers each listed class with FairyGUI's object factory under its package item URL, so that
 * UIPackage.CreateObject builds these subclasses instead of plain components. BindAll must run
 * before any of the package's objects are created. Otherwise the casts in each CreateInstance
 * fail, and so do the casts in parent ConstructFromXML methods, such as the bag window's cast of
 * its child to UI_ComBagView.
 */
namespace UI_SoulBattle
{
	public class UI_SoulBattleBinder
	{
		public static void BindAll()
		{
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ComRiderItem.URL, typeof(UI_ComRiderItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_UIBattleSoulEquipWindow.URL, typeof(UI_UIBattleSoulEquipWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ComEquipItem.URL, typeof(UI_ComEquipItem));
			// This entry passes the URL as a literal rather than a URL constant, so the string
			// must be kept equal to the item's URL by hand.
			FairyGUI.UIObjectFactory.SetPackageItemExtension("ui://elpoh1k1ta180", typeof(UI_UISoulBattleMainWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ComBattleProgress.URL, typeof(UI_ComBattleProgress));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_BtnShow.URL, typeof(UI_BtnShow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_UIBattleSoulCreateWindow.URL, typeof(UI_UIBattleSoulCreateWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_UIBattleSoulAttributeWindow.URL, typeof(UI_UIBattleSoulAttributeWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_UIBattleSoulBagWindow.URL, typeof(UI_UIBattleSoulBagWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_UIBattleSoulSelectFormWindow.URL, typeof(UI_UIBattleSoulSelectFormWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ComFormItem.URL, typeof(UI_ComFormItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_UIBattleSoulSelectRiderWindow.URL, typeof(UI_UIBattleSoulSelectRiderWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ComBagView.URL, typeof(UI_ComBagView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_UIBattleSoulMatchWindow.URL, typeof(UI_UIBattleSoulMatchWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ComTipsItem.URL, typeof(UI_ComTipsItem));
		}
	}
}
