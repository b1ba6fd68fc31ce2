using FairyGUI;

namespace UI_RoleAttributes
{
	public class UI_RoleAttributesBinder
	{
		/// <summary>
		/// Call BindAll once at startup, before any object is created from the package; objects
		/// built earlier keep their base types and are not converted afterwards.
		/// </summary>
		public static void BindAll()
		{
			// Items are matched by exact URL string; if a URL does not match the package, that
			// item falls back to the default type, and no error is raised here.
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvl9751baz", typeof(UI_ChangePlanNameWindow));
			// Where a class declares a URL constant, that constant is used, so the registration
			// and CreateInstance share one source; other items are written as literal strings.
			UIObjectFactory.SetPackageItemExtension(UI_RoleComNatureInfo.URL, typeof(UI_RoleComNatureInfo));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvldgigbb1", typeof(UI_TitleView));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvledb0b97", typeof(UI_BtnAddAttri));
			UIObjectFactory.SetPackageItemExtension(UI_RoleAttributesWindow.URL, typeof(UI_RoleAttributesWindow));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoy11", typeof(UI_TitleWindow));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoy12", typeof(UI_roleTitleAttriCom));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoy14", typeof(UI_ComItemTitle));
			UIObjectFactory.SetPackageItemExtension(UI_InEquipment.URL, typeof(UI_InEquipment));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoy2", typeof(UI_ComRoleInfo1));
			// UI_Decorate is the type UI_DecorateWindow expects at its child 0.
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoy22", typeof(UI_Decorate));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoy25", typeof(UI_Content1));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoy26", typeof(UI_ComSkinItem));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoy27", typeof(UI_Content2));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoy28", typeof(UI_ComItemUIModel));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoy2e", typeof(UI_CharacterRename));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoy2g", typeof(UI_UsedNames));
			// UI_ComAttris2 and UI_ComAttris1, registered here and two lines below, fill children
			// 12 and 13 of UI_RoleAttributesWindow.
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoya", typeof(UI_ComAttris2));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoyd", typeof(UI_Cnt13));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoyi", typeof(UI_ComAttris1));
			// UI_roleGeneralButton backs three children of UI_RoleAttributesWindow: the practice,
			// jiezhi and fetters buttons.
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoyn", typeof(UI_roleGeneralButton));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoyp", typeof(UI_RoleTitleCom));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlfhoyz", typeof(UI_ComItemRank));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlh8yx41", typeof(UI_ChangeNameWindow));
			UIObjectFactory.SetPackageItemExtension(UI_RecommdWindow.URL, typeof(UI_RecommdWindow));
			UIObjectFactory.SetPackageItemExtension(UI_DecorateWindow.URL, typeof(UI_DecorateWindow));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlheo43y", typeof(UI_Cnt100));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlheo440", typeof(UI_AutoPointWindow));
			// UI_cnt_bar_wind is registered so that child 16 of UI_PracticeView can be cast to it.
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlkekeb95", typeof(UI_cnt_bar_wind));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gb9h", typeof(UI_RoleWindow));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gb9y", typeof(UI_CntAttrisBg));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gb9z", typeof(UI_RoleComNatureInfo1));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gba0", typeof(UI_ComAttris1S3));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gba1", typeof(UI_ComAttris2S3));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gba2", typeof(UI_CntBaseAttris));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gba3", typeof(UI_CntUpgradeAttris));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gba4", typeof(UI_CntSmallDesc));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gba5", typeof(UI_CntUpgradeCell));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gba6", typeof(UI_RoleNatureWindow));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gba7", typeof(UI_AddPointWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ResetButton.URL, typeof(UI_ResetButton));
			UIObjectFactory.SetPackageItemExtension(UI_HpMpPoolWindow.URL, typeof(UI_HpMpPoolWindow));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gbaa", typeof(UI_CntHpMpItem));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gbab", typeof(UI_AddPointPlanWindow));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlm68gbac", typeof(UI_CntAddPointDescItem));
			UIObjectFactory.SetPackageItemExtension(UI_PracticeChoose.URL, typeof(UI_PracticeChoose));
			UIObjectFactory.SetPackageItemExtension(UI_PracticeWindow.URL, typeof(UI_PracticeWindow));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlrkv450", typeof(UI_starButton));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvltrrn2u", typeof(UI_ComCharaterBase));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvltrrn2v", typeof(UI_ComCharaterRide));
			UIObjectFactory.SetPackageItemExtension(UI_NatureAttrisWindow.URL, typeof(UI_NatureAttrisWindow));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlumic5f", typeof(UI_attriTotalButton));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlumic5i", typeof(UI_attriButton));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlumic5j", typeof(UI_attriTitleButton));
			// UI_scheduleBarButton is needed for child 17 of UI_PracticeView.
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlumic5k", typeof(UI_scheduleBarButton));
			UIObjectFactory.SetPackageItemExtension(UI_PracticeView.URL, typeof(UI_PracticeView));
			// UI_ComAddAttris backs child 31 of UI_RoleAttributesWindow.
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlwky85r", typeof(UI_ComAddAttris));
			UIObjectFactory.SetPackageItemExtension("ui://qqe8rdvlwky8b8e", typeof(UI_ComNatureInfo1));
			UIObjectFactory.SetPackageItemExtension(UI_CntInfo.URL, typeof(UI_CntInfo));
		}
	}
}
