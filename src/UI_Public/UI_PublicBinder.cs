/*
 * Registers the custom classes of the UI_Public package with FairyGUI's UIObjectFactory. Whenever
 * the package builds one of these items, directly through a CreateInstance call or as a child
 * inside another component, it then instantiates the mapped class and runs its ConstructFromXML
 * override. BindAll must run before any object of this package is created, because every
 * CreateInstance cast and every typed child cast in the ConstructFromXML overrides depends on
 * these mappings. Each entry pairs a package item URL, given either as a class's URL constant or
 * as a string literal, with a type.
 */
using FairyGUI;

namespace UI_Public
{
	public class UI_PublicBinder
	{
		/// <summary>
		/// Matches the package name string that each CreateInstance passes to
		/// UIPackage.CreateObject, so the two must stay equal.
		/// </summary>
		public const string PACKAGE_NAME = "UI_Public";

		/// <summary>
		/// Only records URL-to-type mappings and creates nothing, so the order of the calls below
		/// does not matter. What matters is that the whole method runs before the package's first
		/// object is built. An item with no mapping is built as its plain FairyGUI type.
		/// </summary>
		public static void BindAll()
		{
			// Literal URL entries are not tied to a class constant. If an item's URL changes in
			// the package, its entry here must be edited by hand, or the mapping no longer
			// applies.
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f05lzpz7", typeof(UI_petBindStateButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f05lzpz8", typeof(UI_petBloodTypeButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f085umrbqz", typeof(UI_BtnCircleHead));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f085umrbr0", typeof(UI_CntHeadCell));
			// Entries that use the class's URL constant stay in step with that class. The cast in
			// UI_PublicItem.CreateInstance needs this mapping.
			UIObjectFactory.SetPackageItemExtension(UI_PublicItem.URL, typeof(UI_PublicItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f09quvj4", typeof(UI_littleTagButton_02));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0asuybnw", typeof(UI_FunButton1));
			UIObjectFactory.SetPackageItemExtension(UI_ResourceButton1.URL, typeof(UI_ResourceButton1));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0aypobpf", typeof(UI_generalButton5));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0bdt6ya", typeof(UI_TipsWordView));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0cc39bnm", typeof(UI_petAptitudeTextItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0coaz1jj", typeof(UI_TreeSubItem));
			UIObjectFactory.SetPackageItemExtension(UI_PublicRewardPreviewWindow.URL, typeof(UI_PublicRewardPreviewWindow));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0ds1qzd", typeof(UI_SkillItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0e3dh23", typeof(UI_cnt_bar_earth));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0e3dh24", typeof(UI_cnt_bar_water));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0e3dh25", typeof(UI_cnt_bar_fire));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0e3dh26", typeof(UI_cnt_bar_wind));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0ek1sb83", typeof(UI_AttriAdiModuleProgressBars));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0ek1sb85", typeof(UI_petAttriProgressBar));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0ek1sjs", typeof(UI_rankIngButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0emav1iv", typeof(UI_GiftBagItemListWindow));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0fbuurbqk", typeof(UI_equipQualityItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0fhg6152", typeof(UI_ComPetRanking));
			// UI_BtnHead must be mapped for UI_PetNewRanking's cast of its child 10 to succeed.
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0fhoy6w", typeof(UI_BtnHead));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0fhoyhw", typeof(UI_ComModel));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0fwr6ii", typeof(UI_petSuicideButton));
			// The three rune types are registered by constant. UI_PetRunesAttris and
			// UI_PetRaiseAttris share a child layout but need separate entries because their URLs
			// differ.
			UIObjectFactory.SetPackageItemExtension(UI_PetRuneStar.URL, typeof(UI_PetRuneStar));
			UIObjectFactory.SetPackageItemExtension(UI_PetRunesAttris.URL, typeof(UI_PetRunesAttris));
			UIObjectFactory.SetPackageItemExtension(UI_PetRunesAttrisContent.URL, typeof(UI_PetRunesAttrisContent));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0g5d727", typeof(UI_gemMaterItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0g9x16n", typeof(UI_RewardTipsWindow));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0gv0d155", typeof(UI_petTypeTwoButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0h8qrbp8", typeof(UI_littleTagButton_03));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0heo4ir", typeof(UI_ComNatureInfo));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0hll1bf2", typeof(UI_activityButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0hrpq1ix", typeof(UI_ComResourceList));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0iowcbnh", typeof(UI_TreeNewItem1));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0itpdblq", typeof(UI_CntAttrisLabel));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0izzbrbro", typeof(UI_talentSkillQualityItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0j2l3b8h", typeof(UI_petTypeThreeButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0j4y0b3m", typeof(UI_componentTitleButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0j4y0b3o", typeof(UI_generalButtonNew));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0j7u3b8d", typeof(UI_CampBtn));
			// UI_ItemPublicFrame backs the m_item child of both UI_PublicItem and
			// UI_NoticeConfirmWindow. Without this entry, those casts throw InvalidCastException.
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0jdl4zy", typeof(UI_ItemPublicFrame));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0k7o3ir", typeof(UI_tagButton_01));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0kau1baj", typeof(UI_ComIconBtn));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0kmzn6k", typeof(UI_FunButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0ljribow", typeof(UI_TreeSubItem3));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0lkgu7c", typeof(UI_itemDetailsShowItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0lkgurbwd", typeof(UI_equipArtifactTrainQualityItem));
			// Progress bar subclasses are mapped the same way as component subclasses.
			UIObjectFactory.SetPackageItemExtension(UI_ProgressBarGeneral1.URL, typeof(UI_ProgressBarGeneral1));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0luay14s", typeof(UI_resourceItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0m4bt136", typeof(UI_TreeItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0m68gbky", typeof(UI_AttriAdiModuleS3));
			UIObjectFactory.SetPackageItemExtension(UI_ProgressBarAttri.URL, typeof(UI_ProgressBarAttri));
			// UI_PublicPopFrame is needed for UI_NoticeConfirmWindow's m_bg at child 1.
			UIObjectFactory.SetPackageItemExtension(UI_PublicPopFrame.URL, typeof(UI_PublicPopFrame));
			// UI_RedDotButton's CreateInstance cast depends on this entry, as it does for each
			// registered class.
			UIObjectFactory.SetPackageItemExtension(UI_RedDotButton.URL, typeof(UI_RedDotButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0o4ycb8g", typeof(UI_TreeSubItem2));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0oewtb2u", typeof(UI_ActivityBgView));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0oglfrbpy", typeof(UI_CommonQualityIcon));
			// UI_generalButton2 backs the three buttons of UI_NoticeConfirmWindow at children 5–7.
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0p1qkb8o", typeof(UI_generalButton2));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0pa1v7n", typeof(UI_HelpMessageView));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0pa1vi1", typeof(UI_littleTagButton));
			// UI_generalButton backs m_getBtn in UI_PublicRewardPreviewWindow.
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0pa1vi3", typeof(UI_generalButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0pinprbwv", typeof(UI_pageBtnPublic));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0pl1yrbre", typeof(UI_ActivityBgNewView));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0pl1yrbrj", typeof(UI_tagButton_02));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0pocma", typeof(UI_SmallPageButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0q1zkbod", typeof(UI_TreeNewItem2));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0qqel6x", typeof(UI_gemHoleButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0qqel6y", typeof(UI_GemMessageView));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0r1xcbkk", typeof(UI_TreeNewItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0r1xcbkm", typeof(UI_TreeSubNewItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0raxezc", typeof(UI_BgPublicView));
			// UI_PetHendShow is built both on its own and nested as UI_PetNewRanking's avatar, and
			// this one mapping serves both.
			UIObjectFactory.SetPackageItemExtension(UI_PetHendShow.URL, typeof(UI_PetHendShow));
			UIObjectFactory.SetPackageItemExtension(UI_NoticeConfirmWindow.URL, typeof(UI_NoticeConfirmWindow));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0rpj4i8", typeof(UI_AddButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0rpj4ia", typeof(UI_AttriAdiModule));
			// UI_ResourceButton and UI_ResourceButton1 are separate items with separate URLs and
			// separate entries.
			UIObjectFactory.SetPackageItemExtension(UI_ResourceButton.URL, typeof(UI_ResourceButton));
			// UI_SelectedButton backs both selected-button children of UI_NoticeConfirmWindow.
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0rpj4if", typeof(UI_SelectedButton));
			UIObjectFactory.SetPackageItemExtension(UI_PetRaiseAttris.URL, typeof(UI_PetRaiseAttris));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0se3gin", typeof(UI_TipsWindow));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0se3giq", typeof(UI_TipsItem));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0sf4b10i", typeof(UI_petTypeButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0sf4b11n", typeof(UI_petTypeNameButton));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0sf4b1a", typeof(UI_CombatEffectiveness));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0t98brbqc", typeof(UI_AttriAdiModuleCanInput));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0v594il", typeof(UI_GradeButton));
			UIObjectFactory.SetPackageItemExtension(UI_PetNewRanking.URL, typeof(UI_PetNewRanking));
			UIObjectFactory.SetPackageItemExtension("ui://h3h6a5f0vos3bn7", typeof(UI_petNewPropertyItem));
			// The last two entries bind the NaturalAttr pair. A new class added to this package
			// needs its own line here before its CreateInstance can be used.
			UIObjectFactory.SetPackageItemExtension(UI_NaturalAttr.URL, typeof(UI_NaturalAttr));
			UIObjectFactory.SetPackageItemExtension(UI_NaturalAttrItem.URL, typeof(UI_NaturalAttrItem));
		}
	}
}
