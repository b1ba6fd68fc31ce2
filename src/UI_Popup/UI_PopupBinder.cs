/*
 * Registers the custom classes of the UI_Popup package with FairyGUI's object factory, so that
 * creating any of those package items yields the matching typed wrapper. BindAll must run before
 * such items are created, including items nested inside other components. Otherwise the factory
 * builds base FairyGUI types, and the casts in CreateInstance and ConstructFromXML fail.
 */
using FairyGUI;

namespace UI_Popup
{
	public class UI_PopupBinder
	{
		public static void BindAll()
		{
			UIObjectFactory.SetPackageItemExtension(UI_HelpTipsItem.URL, typeof(UI_HelpTipsItem));
			// Some registrations pass the URL as a literal instead of a class's URL constant. A
			// literal has to be kept in step with the package by hand if the item's identifier
			// changes.
			UIObjectFactory.SetPackageItemExtension("ui://ipdp1w81fvl46f", typeof(UI_SkillTipsView));
			UIObjectFactory.SetPackageItemExtension(UI_PopupPlayerTipsView.URL, typeof(UI_PopupPlayerTipsView));
			UIObjectFactory.SetPackageItemExtension(UI_SettingSwicth.URL, typeof(UI_SettingSwicth));
			UIObjectFactory.SetPackageItemExtension("ui://ipdp1w81gx5w6d", typeof(UI_playerStallHeadButton));
			UIObjectFactory.SetPackageItemExtension("ui://ipdp1w81gx5w6e", typeof(UI_playerNameButton));
			UIObjectFactory.SetPackageItemExtension("ui://ipdp1w81i6xl2c", typeof(UI_SystemTipsView));
			UIObjectFactory.SetPackageItemExtension(UI_PetNatureAttrisTipsView.URL, typeof(UI_PetNatureAttrisTipsView));
			UIObjectFactory.SetPackageItemExtension(UI_ItemTipsView.URL, typeof(UI_ItemTipsView));
			UIObjectFactory.SetPackageItemExtension("ui://ipdp1w81ja7o4", typeof(UI_TipsMoreBtn_popup));
			UIObjectFactory.SetPackageItemExtension(UI_DailyActivitiesPopUpView.URL, typeof(UI_DailyActivitiesPopUpView));
			UIObjectFactory.SetPackageItemExtension(UI_AddButton.URL, typeof(UI_AddButton));
			UIObjectFactory.SetPackageItemExtension(UI_PopupGemDetailsView.URL, typeof(UI_PopupGemDetailsView));
			UIObjectFactory.SetPackageItemExtension(UI_PopupArtifactSuitView.URL, typeof(UI_PopupArtifactSuitView));
			UIObjectFactory.SetPackageItemExtension("ui://ipdp1w81lkgu7f", typeof(UI_artifactSuitItem));
			UIObjectFactory.SetPackageItemExtension(UI_BuffTipsView.URL, typeof(UI_BuffTipsView));
			UIObjectFactory.SetPackageItemExtension(UI_BuffTipsItem.URL, typeof(UI_BuffTipsItem));
			// This registration is what lets UI_ItemTipsView cast its two detail children to
			// UI_itemDetailsView.
			UIObjectFactory.SetPackageItemExtension("ui://ipdp1w81qqel70", typeof(UI_itemDetailsView));
			UIObjectFactory.SetPackageItemExtension(UI_PopupArtifactDevelopItemView.URL, typeof(UI_PopupArtifactDevelopItemView));
			UIObjectFactory.SetPackageItemExtension(UI_PopupPetReincarnationFrontView.URL, typeof(UI_PopupPetReincarnationFrontView));
			UIObjectFactory.SetPackageItemExtension("ui://ipdp1w81vos373", typeof(UI_gemItem));
		}
	}
}
