/*
 * Registers the package's component classes with FairyGUI's UIObjectFactory, pairing each item URL
 * with the C# type to create for it. After BindAll has run, UIPackage.CreateObject and the
 * building of nested children return these subclasses, whose ConstructFromXML then fills their
 * fields. The casts in the CreateInstance methods and in ConstructFromXML depend on this. BindAll
 * must therefore run before any object from this package is created, and it keeps no state beyond
 * what it hands to the factory.
 */
using FairyGUI;
namespace UI_Pet
{
    /// <summary>
    /// Holds only the static BindAll and no fields, so it needs no instance.
    /// </summary>
    public class UI_PetBinder
    {
        /// <summary>
        /// Each SetPackageItemExtension call takes effect only for objects created afterwards. An
        /// object built from an item before its line runs keeps the base FairyGUI type and is not
        /// upgraded later. Every registration is a separate URL-to-type entry, so the order of
        /// lines has no effect at run time. The entries are sorted by URL string, which tells where
        /// a new one fits.
        /// </summary>
        public static void BindAll()
        {
            // Most entries give the URL as a literal, and it must equal the item's URL in the
            // published package exactly. A mismatch fails nothing here. Instead, objects of that
            // item come out as the base FairyGUI type, and a later cast to the registered class
            // throws InvalidCastException.
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6c5lzpb4", typeof(UI_petMeltBackTitle));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6caapzbg2", typeof(UI_petAttriProgressBarNew));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6caapzbg3", typeof(UI_AttriAdiModuleProgressBarsNew));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6caapzbg4", typeof(UI_reheatWashItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6caapzbg5", typeof(UI_petReheatWashNewItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6caapzbgc", typeof(UI_petReheatMaterItem2));
            // Similar names do not share an entry. UI_rideTypeBtn here and UI_rideTypeBtn1 further
            // down are registered under different URLs, and an object of either item becomes only
            // its own registered class.
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cag3blb", typeof(UI_rideTypeBtn));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cbbijbkz", typeof(UI_petTalentAttriProgressBar));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cbxijblb", typeof(UI_talentSkillLiftQualitySelectCom));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39be9", typeof(UI_petBasicsAttrilItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39bem", typeof(UI_petAdvancedAttriItem));
            // Six registrations, this one included, use the class's own URL constant instead of a
            // literal. That way the string that registers the type and the one the class exposes
            // cannot drift apart. CreateInstance for UI_PetAttributeNewView, UI_PetAtlasNewWindow
            // and UI_PetDetailsPopUpNewWindow cannot pass its cast without that class's line here.
            UIObjectFactory.SetPackageItemExtension(UI_PetAttributeNewView.URL, typeof(UI_PetAttributeNewView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39beo", typeof(UI_petAptitudeNewItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39bep", typeof(UI_petAttriForecastNewItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39beq", typeof(UI_PetAptitudeNewView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39ber", typeof(UI_petSkillNewItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39bes", typeof(UI_PetSkillNewView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39bet", typeof(UI_petSkillShopNewItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39beu", typeof(UI_PetSkillShopNewView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39bev", typeof(UI_PetReheatNewWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39bew", typeof(UI_petReheatAttriNewItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39bex", typeof(UI_PetReheatNewView));
            // Sorting example: this constant's value sorts between the literals ending in bex and
            // bez, so it sits between them even though only the constant name shows here.
            UIObjectFactory.SetPackageItemExtension(UI_PetAtlasNewWindow.URL, typeof(UI_PetAtlasNewWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39bez", typeof(UI_petAtlasAttriNewItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39bf0", typeof(UI_petAtlasTreeNewItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39bf1", typeof(UI_petAtlasSubItem));
            // Trace: UI_PetDetailsPopUpNewWindow.CreateInstance calls UIPackage.CreateObject with
            // the package and item names. FairyGUI finds the item, finds its URL in this table and
            // creates UI_PetDetailsPopUpNewWindow. It then builds the children and calls
            // ConstructFromXML, which fills three controller fields and 25 child fields, so the
            // returned object passes the cast.
            UIObjectFactory.SetPackageItemExtension(UI_PetDetailsPopUpNewWindow.URL, typeof(UI_PetDetailsPopUpNewWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccc39bf3", typeof(UI_petDetailsAttriItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ccpyync", typeof(UI_petDeptUpListButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cec7jmh", typeof(UI_rideTypeBtn1));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cf0ffbl0", typeof(UI_talentskillUpLevelText));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cfwr6ig", typeof(UI_PetSuicideSelectWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cfwrabgn", typeof(UI_PetRunesView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cfwrabhe", typeof(UI_PetRunesAttrisLabel2));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cfwrabhf", typeof(UI_PetRunesAttrisDetail));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cguxabd5", typeof(UI_natureButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cguxabde", typeof(UI_PetRanking1));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cgv0din", typeof(UI_TestModelWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cgv0dio", typeof(UI_modelListTestButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6chizvbcn", typeof(UI_PetSkinView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6chizvbcr", typeof(UI_petSkinPageButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6chizvbcs", typeof(UI_petSkinButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6chizvbct", typeof(UI_PetSkinListView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6chttpbhj", typeof(UI_PetRuneResultWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6chttpbho", typeof(UI_PetRunesAttrisLabel3));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cizzbbjg", typeof(UI_PetTalentSkillLiftQualityWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cizzbbjn", typeof(UI_talentSkill4));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cizzbbjo", typeof(UI_PetTalentSkillLiftQualityView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cizzbbjr", typeof(UI_PetTalentSkillLiftQualityMaxView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cizzbbjt", typeof(UI_PetTalentSkillExtractView));
            // This is registered together with UI_PetAttrOpenListView and UI_PetAttrModifyView on
            // the next lines. The window's ConstructFromXML casts children 3 and 4 to those two
            // types, so all three entries must exist before the window is created. Their order
            // among themselves does not matter.
            UIObjectFactory.SetPackageItemExtension(UI_PetAttributeModifyWindow.URL, typeof(UI_PetAttributeModifyWindow));
            UIObjectFactory.SetPackageItemExtension(UI_PetAttrOpenListView.URL, typeof(UI_PetAttrOpenListView));
            // UI_PetAttrModifyView casts its child 9 to UI_ComNatureInfoSetting, so this literal
            // must match that child's item. Otherwise, creating the modify window fails one level
            // down, inside the nested view's ConstructFromXML.
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cj2l3kh", typeof(UI_ComNatureInfoSetting));
            // This completes the chain from UI_PetAttributeModifyWindow through
            // UI_PetAttrModifyView to UI_ComNatureInfoSetting. FairyGUI builds and constructs
            // children before calling the parent's ConstructFromXML, so nested fields are already
            // set when a parent caches its children.
            UIObjectFactory.SetPackageItemExtension(UI_PetAttrModifyView.URL, typeof(UI_PetAttrModifyView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cjngsbge", typeof(UI_petAptitudeTextItemNew));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cjngsbgg", typeof(UI_PetAbsorbWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cjngsbgh", typeof(UI_petAbsorbPetItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cjvgybme", typeof(UI_generalButtonNew));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cjvgybmf", typeof(UI_ResourceButtonNew));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cjvgybmg", typeof(UI_AttributeText));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cjvgybmh", typeof(UI_PetSKinStatus));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ckhr1lj", typeof(UI_starTypeBtn));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ckj0obf8", typeof(UI_TrainingContentNewView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ckj0obfc", typeof(UI_PetMMCultivateNewView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6ckpxqbf5", typeof(UI_mmFairyStoneItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl02djt", typeof(UI_PetEquipExchangeWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl02dk0", typeof(UI_PetEquipExchangeItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl02dk3", typeof(UI_PetEquipExChangeView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl02dk7", typeof(UI_PetEquipExchangeOpenInquireView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl5imbie", typeof(UI_petTalentSkillItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl5imbig", typeof(UI_PetTalentWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl5imbik", typeof(UI_petAptitudeTextShopItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl5imbim", typeof(UI_tanlentSkillExchangeTermItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl5imbin", typeof(UI_petTalentSkillExchangeItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl5imbio", typeof(UI_PetTalentSkillExchangeView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl5imbj5", typeof(UI_PetTalentSkillStudyView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl5imbj7", typeof(UI_talentSkill1));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl5imbjb", typeof(UI_PetTalentSkillCultivateView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl5imbje", typeof(UI_talentSkill2));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cl5imbjf", typeof(UI_talentSkill3));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6clsfvma", typeof(UI_AtlasDeptAttriButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cmp3tbgk", typeof(UI_PetAbsorbSelectWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cmp3tbgm", typeof(UI_petItemSelect));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cnks0bjz", typeof(UI_PetTalentSkillMaxWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cnks0bk1", typeof(UI_PetTalentSkillMaxView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cnks0bk4", typeof(UI_PetTalentSkillComposeSelectWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6coqvrm1", typeof(UI_PetRideBuffItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cp6webhs", typeof(UI_PetRuneIntoItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v5z", typeof(UI_SkillIcon));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v64", typeof(UI_Equipment));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v66", typeof(UI_PetRanking));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v6g", typeof(UI_studySkillButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v6q", typeof(UI_petAttriShow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v77", typeof(UI_elementAttriButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v7a", typeof(UI_BackToThePictureBook_Button));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v7i", typeof(UI_PetItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v7j", typeof(UI_PetTypeListView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v7p", typeof(UI_petRideButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v7y", typeof(UI_PetPartMessageShow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpa1v7z", typeof(UI_PetWarehouseView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cpn4ikj", typeof(UI_petRenLangButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cptksbhw", typeof(UI_BtnTag));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6crmk4bmq", typeof(UI_PetSettingToggle));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6crmk4bmr", typeof(UI_petReheatMaterItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6crpj4id", typeof(UI_RePetNameWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6crtkcbhy", typeof(UI_fightCutButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6csto3ay", typeof(UI_petOneAttriShow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6csto3az", typeof(UI_petmeltBackButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6csuh5bmt", typeof(UI_PetUplevelSelectWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cswbnbmo", typeof(UI_AttributeItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cuxi7kq", typeof(UI_intimateGrainButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cuxi7kt", typeof(UI_intimateAddItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cvos3bdv", typeof(UI_PetNewWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cvos3be8", typeof(UI_petNewFunctionButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cvz0mbfk", typeof(UI_mmListItem));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cvz0mbfl", typeof(UI_PetRebirthOperateNewWindow));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6cvz0mbfo", typeof(UI_petSelectMMView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6czakkir", typeof(UI_PetMMCultivateView));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6czakkj0", typeof(UI_mmCultivateButton));
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6czakkj2", typeof(UI_mmCultivateConsume));
            // A component class added to the package later needs its own line in this method.
            // Without it, that class's CreateInstance cast fails, and so does any parent's cast of
            // it.
            UIObjectFactory.SetPackageItemExtension("ui://cgim7o6czcyvmd", typeof(UI_PetRideBuffTipsWindow));
        }
    }
}
