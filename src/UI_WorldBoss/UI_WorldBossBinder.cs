/*
 * Registers each world boss package item URL with its C# class in FairyGUI's object factory, so
 * that objects built for those items are the typed classes. BindAll has to run before any of these
 * items is created, because UIPackage.CreateObject and child construction consult the factory at
 * that point. An item built earlier stays a plain base object, and the casts in CreateInstance and
 * ConstructFromXML then throw.
 */
using FairyGUI;

namespace UI_WorldBoss
{
	public class UI_WorldBossBinder
	{
		public static void BindAll()
		{
			// Each registration is independent, so their order here does not matter. Nested types
			// such as UI_Tip, UI_list_player and UI_CntWorldBossMapItem must be registered as well
			// as the windows that contain them, or the windows' child casts fail.
			UIObjectFactory.SetPackageItemExtension(UI_CntIsrand.URL, typeof(UI_CntIsrand));
			UIObjectFactory.SetPackageItemExtension(UI_CntPassBossItem.URL, typeof(UI_CntPassBossItem));
			UIObjectFactory.SetPackageItemExtension(UI_CntPassPlayerItem.URL, typeof(UI_CntPassPlayerItem));
			UIObjectFactory.SetPackageItemExtension(UI_CntAttrisInfo.URL, typeof(UI_CntAttrisInfo));
			UIObjectFactory.SetPackageItemExtension(UI_petAtlasAttriNewItem.URL, typeof(UI_petAtlasAttriNewItem));
			UIObjectFactory.SetPackageItemExtension(UI_CntBarTipsItem.URL, typeof(UI_CntBarTipsItem));
			UIObjectFactory.SetPackageItemExtension(UI_WorldBossWindow.URL, typeof(UI_WorldBossWindow));
			UIObjectFactory.SetPackageItemExtension(UI_WorldBossDetailWindow.URL, typeof(UI_WorldBossDetailWindow));
			UIObjectFactory.SetPackageItemExtension(UI_WorldBossPopupWindow.URL, typeof(UI_WorldBossPopupWindow));
			UIObjectFactory.SetPackageItemExtension(UI_BruteForceAttrisWindow.URL, typeof(UI_BruteForceAttrisWindow));
			UIObjectFactory.SetPackageItemExtension(UI_CntSmallDesc.URL, typeof(UI_CntSmallDesc));
			UIObjectFactory.SetPackageItemExtension(UI_CntUpgradeCell.URL, typeof(UI_CntUpgradeCell));
			UIObjectFactory.SetPackageItemExtension(UI_CntRes.URL, typeof(UI_CntRes));
			// UI_Tip is bound as m_Tip in both the main window and the detail window.
			UIObjectFactory.SetPackageItemExtension(UI_Tip.URL, typeof(UI_Tip));
			UIObjectFactory.SetPackageItemExtension(UI_CntWorldBossMapItem.URL, typeof(UI_CntWorldBossMapItem));
			UIObjectFactory.SetPackageItemExtension(UI_BruteForceView.URL, typeof(UI_BruteForceView));
			UIObjectFactory.SetPackageItemExtension(UI_CntForceItem.URL, typeof(UI_CntForceItem));
			UIObjectFactory.SetPackageItemExtension(UI_BruteForceDetailWindow.URL, typeof(UI_BruteForceDetailWindow));
			UIObjectFactory.SetPackageItemExtension(UI_BtnBruteAttriItem.URL, typeof(UI_BtnBruteAttriItem));
			UIObjectFactory.SetPackageItemExtension(UI_list_playerItem.URL, typeof(UI_list_playerItem));
			UIObjectFactory.SetPackageItemExtension(UI_list_player.URL, typeof(UI_list_player));
			// This registration is what lets the cast in UI_CntWorldBossItem.CreateInstance
			// succeed.
			UIObjectFactory.SetPackageItemExtension(UI_CntWorldBossItem.URL, typeof(UI_CntWorldBossItem));
			UIObjectFactory.SetPackageItemExtension(UI_CntPetItem2.URL, typeof(UI_CntPetItem2));
			UIObjectFactory.SetPackageItemExtension(UI_CntDesc1.URL, typeof(UI_CntDesc1));
			UIObjectFactory.SetPackageItemExtension(UI_petPropertyItem.URL, typeof(UI_petPropertyItem));
			UIObjectFactory.SetPackageItemExtension(UI_CntPetHeadMask.URL, typeof(UI_CntPetHeadMask));
			UIObjectFactory.SetPackageItemExtension(UI_CntPetHead.URL, typeof(UI_CntPetHead));
			UIObjectFactory.SetPackageItemExtension(UI_CntPetItem.URL, typeof(UI_CntPetItem));
		}
	}
}
