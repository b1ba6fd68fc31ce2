/*
 * Holds compile-time string constants naming packed archive files and the assets inside them, so
 * callers can refer to a file by identifier instead of retyping literals. Each nested class stands
 * for one archive: its NAME is the archive file name ending in ".ab", and each asset gets a pair
 * of constants, the bare file name and an asset path formed from the archive's name without ".ab",
 * a slash and that bare name. There are no methods, fields with state, or call order; callers
 * simply read the constants. Because they are const, the values are compiled into every
 * referencing assembly, so changing one requires rebuilding those callers.
 */
namespace BrinoVex
{
    /// <summary>
    /// Container with no members of its own; it only groups the nested archive classes. Being
    /// sealed and holding only constants, it carries no instance state, so creating an instance
    /// would give nothing to use.
    /// </summary>
    public sealed class AB
    {
        /// <summary>
        /// Archive whose asset paths start with "root_assets/", matching its NAME minus the ".ab"
        /// extension. All three of its entries are ".prefab" files.
        /// </summary>
        public sealed class ROOT_ASSETS
        {
            /// <summary>
            /// NAME is the archive file name; the nested class name is this value in upper case
            /// with ".ab" dropped, so ROOT_ASSETS pairs with "root_assets.ab".
            /// </summary>
            public const string NAME = "root_assets.ab";
            /// <summary>
            /// For ".prefab" entries the identifier is the file name with the extension dropped, so
            /// ILContent maps to "ILContent.prefab"; other file types keep the extension as an
            /// identifier suffix.
            /// </summary>
            public const string ILContent = "ILContent.prefab";
            /// <summary>
            /// The asset path is the folder "root_assets", a slash, then the same string as
            /// ILContent. Nothing in the code ties the two constants together, so renaming the file
            /// means editing both values by hand or lookups by one form will miss.
            /// </summary>
            public const string ILContent_assetPath = "root_assets/ILContent.prefab";

            /// <summary>
            /// UniWebView is a prefix of UniWebViewSafeBrowsing, so any lookup that matches names
            /// by prefix rather than by whole string could pick up both entries.
            /// </summary>
            public const string UniWebView = "UniWebView.prefab";
            public const string UniWebView_assetPath = "root_assets/UniWebView.prefab";

            /// <summary>
            /// The same name-plus-folder pairing as above; the asset path repeats this string after
            /// "root_assets/".
            /// </summary>
            public const string UniWebViewSafeBrowsing = "UniWebViewSafeBrowsing.prefab";
            public const string UniWebViewSafeBrowsing_assetPath = "root_assets/UniWebViewSafeBrowsing.prefab";

        }

        /// <summary>
        /// Declares only the archive name and no asset pairs, unlike every other nested class here.
        /// </summary>
        public sealed class AUDIOS
        {
            /// <summary>
            /// "audios.ab" shares its base "audios" with the folder that prefixes the
            /// AUDIOS_BACKGROUND and AUDIOS_UI archive names, so "audios" appears both as an
            /// archive of its own and as a parent directory of two others.
            /// </summary>
            public const string NAME = "audios.ab";

        }

        /// <summary>
        /// Archive of ".prefab" entries whose asset paths all start with "common/", the NAME
        /// "common.ab" without its extension.
        /// </summary>
        public sealed class COMMON
        {
            public const string NAME = "common.ab";
            /// <summary>
            /// Follows the prefab rule: the identifier FightOperateUI drops ".prefab", while the
            /// asset path keeps it after the "common/" folder.
            /// </summary>
            public const string FightOperateUI = "FightOperateUI.prefab";
            public const string FightOperateUI_assetPath = "common/FightOperateUI.prefab";

            public const string LoadingPanel = "LoadingPanel.prefab";
            public const string LoadingPanel_assetPath = "common/LoadingPanel.prefab";

            /// <summary>
            /// TipsItem, TipsNumberUp and TipsWord sit together because the entries in this class
            /// are listed in alphabetical order of their file names.
            /// </summary>
            public const string TipsItem = "TipsItem.prefab";
            public const string TipsItem_assetPath = "common/TipsItem.prefab";

            public const string TipsNumberUp = "TipsNumberUp.prefab";
            public const string TipsNumberUp_assetPath = "common/TipsNumberUp.prefab";

            public const string TipsWord = "TipsWord.prefab";
            public const string TipsWord_assetPath = "common/TipsWord.prefab";

            /// <summary>
            /// The last COMMON pair; its asset path, like the others, uses the lower-case folder
            /// "common" while the file name keeps its own mixed case.
            /// </summary>
            public const string WarningPopup = "WarningPopup.prefab";
            public const string WarningPopup_assetPath = "common/WarningPopup.prefab";

        }

        /// <summary>
        /// Archive whose asset paths all begin with "fgui/". Most UI_ modules come as a pair: one
        /// or more ".png" atlas images plus one "_fui.bytes" file, all sharing the module prefix.
        /// Entries follow ordinal character order of their file names, which is why "UI_BattleHUD"
        /// precedes "UI_Battle_": 'H' has a lower code than '_'. Keeping that order when adding an
        /// entry makes neighbouring files of one module easy to check.
        /// </summary>
        public sealed class FGUI
        {
            /// <summary>
            /// The archive file name; dropping ".ab" gives the "fgui" folder used by every asset
            /// path below.
            /// </summary>
            public const string NAME = "fgui.ab";
            /// <summary>
            /// Unlike prefab entries, the identifier keeps the extension by swapping the dot for an
            /// underscore, so "UI_Activitys_atlas0.png" becomes UI_Activitys_atlas0_png. That
            /// suffix keeps the atlas and the fui entry of one module from colliding.
            /// </summary>
            public const string UI_Activitys_atlas0_png = "UI_Activitys_atlas0.png";
            public const string UI_Activitys_atlas0_png_assetPath = "fgui/UI_Activitys_atlas0.png";

            /// <summary>
            /// Further images of the same atlas carry an extra "_1", "_2", "_3" suffix after
            /// "atlas0"; in ordinal order "atlas0.png" comes first because '.' sorts below '_'.
            /// </summary>
            public const string UI_Activitys_atlas0_1_png = "UI_Activitys_atlas0_1.png";
            public const string UI_Activitys_atlas0_1_png_assetPath = "fgui/UI_Activitys_atlas0_1.png";

            public const string UI_Activitys_atlas0_2_png = "UI_Activitys_atlas0_2.png";
            public const string UI_Activitys_atlas0_2_png_assetPath = "fgui/UI_Activitys_atlas0_2.png";

            public const string UI_Activitys_atlas0_3_png = "UI_Activitys_atlas0_3.png";
            public const string UI_Activitys_atlas0_3_png_assetPath = "fgui/UI_Activitys_atlas0_3.png";

            /// <summary>
            /// The module's ".bytes" entry; the identifier turns both the dot and the extension
            /// into "_fui_bytes", and its asset path again uses the "fgui/" folder.
            /// </summary>
            public const string UI_Activitys_fui_bytes = "UI_Activitys_fui.bytes";
            public const string UI_Activitys_fui_bytes_assetPath = "fgui/UI_Activitys_fui.bytes";

            /// <summary>
            /// The module name is spelled as it stands here, and every lookup must use the exact
            /// spelling, since file names are matched character for character.
            /// </summary>
            public const string UI_AnniversaryReacll_atlas0_png = "UI_AnniversaryReacll_atlas0.png";
            public const string UI_AnniversaryReacll_atlas0_png_assetPath = "fgui/UI_AnniversaryReacll_atlas0.png";

            public const string UI_AnniversaryReacll_fui_bytes = "UI_AnniversaryReacll_fui.bytes";
            public const string UI_AnniversaryReacll_fui_bytes_assetPath = "fgui/UI_AnniversaryReacll_fui.bytes";

            public const string UI_Answer_atlas0_png = "UI_Answer_atlas0.png";
            public const string UI_Answer_atlas0_png_assetPath = "fgui/UI_Answer_atlas0.png";

            public const string UI_Answer_fui_bytes = "UI_Answer_fui.bytes";
            public const string UI_Answer_fui_bytes_assetPath = "fgui/UI_Answer_fui.bytes";

            public const string UI_Arena_atlas0_png = "UI_Arena_atlas0.png";
            public const string UI_Arena_atlas0_png_assetPath = "fgui/UI_Arena_atlas0.png";

            public const string UI_Arena_fui_bytes = "UI_Arena_fui.bytes";
            public const string UI_Arena_fui_bytes_assetPath = "fgui/UI_Arena_fui.bytes";

            public const string UI_Bag_atlas0_png = "UI_Bag_atlas0.png";
            public const string UI_Bag_atlas0_png_assetPath = "fgui/UI_Bag_atlas0.png";

            public const string UI_Bag_fui_bytes = "UI_Bag_fui.bytes";
            public const string UI_Bag_fui_bytes_assetPath = "fgui/UI_Bag_fui.bytes";

            /// <summary>
            /// "UI_BattleHUD", "UI_BattleRecord" and then "UI_Battle_" appear in that order because
            /// uppercase letters have lower character codes than '_', so "BattleH" and "BattleR"
            /// sort ahead of "Battle_".
            /// </summary>
            public const string UI_BattleHUD_atlas0_png = "UI_BattleHUD_atlas0.png";
            public const string UI_BattleHUD_atlas0_png_assetPath = "fgui/UI_BattleHUD_atlas0.png";

            public const string UI_BattleHUD_fui_bytes = "UI_BattleHUD_fui.bytes";
            public const string UI_BattleHUD_fui_bytes_assetPath = "fgui/UI_BattleHUD_fui.bytes";

            public const string UI_BattleRecord_atlas0_png = "UI_BattleRecord_atlas0.png";
            public const string UI_BattleRecord_atlas0_png_assetPath = "fgui/UI_BattleRecord_atlas0.png";

            public const string UI_BattleRecord_fui_bytes = "UI_BattleRecord_fui.bytes";
            public const string UI_BattleRecord_fui_bytes_assetPath = "fgui/UI_BattleRecord_fui.bytes";

            public const string UI_Battle_atlas0_png = "UI_Battle_atlas0.png";
            public const string UI_Battle_atlas0_png_assetPath = "fgui/UI_Battle_atlas0.png";

            public const string UI_Battle_fui_bytes = "UI_Battle_fui.bytes";
            public const string UI_Battle_fui_bytes_assetPath = "fgui/UI_Battle_fui.bytes";

            public const string UI_BrawlPK_atlas0_png = "UI_BrawlPK_atlas0.png";
            public const string UI_BrawlPK_atlas0_png_assetPath = "fgui/UI_BrawlPK_atlas0.png";

            public const string UI_BrawlPK_fui_bytes = "UI_BrawlPK_fui.bytes";
            public const string UI_BrawlPK_fui_bytes_assetPath = "fgui/UI_BrawlPK_fui.bytes";

            public const string UI_Chat_atlas0_png = "UI_Chat_atlas0.png";
            public const string UI_Chat_atlas0_png_assetPath = "fgui/UI_Chat_atlas0.png";

            public const string UI_Chat_fui_bytes = "UI_Chat_fui.bytes";
            public const string UI_Chat_fui_bytes_assetPath = "fgui/UI_Chat_fui.bytes";

            public const string UI_ChiefFight_atlas0_png = "UI_ChiefFight_atlas0.png";
            public const string UI_ChiefFight_atlas0_png_assetPath = "fgui/UI_ChiefFight_atlas0.png";

            public const string UI_ChiefFight_fui_bytes = "UI_ChiefFight_fui.bytes";
            public const string UI_ChiefFight_fui_bytes_assetPath = "fgui/UI_ChiefFight_fui.bytes";

            public const string UI_CollectionShop_atlas0_png = "UI_CollectionShop_atlas0.png";
            public const string UI_CollectionShop_atlas0_png_assetPath = "fgui/UI_CollectionShop_atlas0.png";

            public const string UI_CollectionShop_fui_bytes = "UI_CollectionShop_fui.bytes";
            public const string UI_CollectionShop_fui_bytes_assetPath = "fgui/UI_CollectionShop_fui.bytes";

            public const string UI_Common_atlas0_png = "UI_Common_atlas0.png";
            public const string UI_Common_atlas0_png_assetPath = "fgui/UI_Common_atlas0.png";

            public const string UI_Common_fui_bytes = "UI_Common_fui.bytes";
            public const string UI_Common_fui_bytes_assetPath = "fgui/UI_Common_fui.bytes";

            public const string UI_Community_atlas0_png = "UI_Community_atlas0.png";
            public const string UI_Community_atlas0_png_assetPath = "fgui/UI_Community_atlas0.png";

            public const string UI_Community_fui_bytes = "UI_Community_fui.bytes";
            public const string UI_Community_fui_bytes_assetPath = "fgui/UI_Community_fui.bytes";

            /// <summary>
            /// This module's atlas entries begin at "atlas1" and run to "atlas3"; no "atlas0" entry
            /// is declared for it here.
            /// </summary>
            public const string UI_Components_atlas1_png = "UI_Components_atlas1.png";
            public const string UI_Components_atlas1_png_assetPath = "fgui/UI_Components_atlas1.png";

            public const string UI_Components_atlas2_png = "UI_Components_atlas2.png";
            public const string UI_Components_atlas2_png_assetPath = "fgui/UI_Components_atlas2.png";

            public const string UI_Components_atlas3_png = "UI_Components_atlas3.png";
            public const string UI_Components_atlas3_png_assetPath = "fgui/UI_Components_atlas3.png";

            public const string UI_Components_fui_bytes = "UI_Components_fui.bytes";
            public const string UI_Components_fui_bytes_assetPath = "fgui/UI_Components_fui.bytes";

            public const string UI_CreateRole_atlas0_png = "UI_CreateRole_atlas0.png";
            public const string UI_CreateRole_atlas0_png_assetPath = "fgui/UI_CreateRole_atlas0.png";

            public const string UI_CreateRole_fui_bytes = "UI_CreateRole_fui.bytes";
            public const string UI_CreateRole_fui_bytes_assetPath = "fgui/UI_CreateRole_fui.bytes";

            public const string UI_DailyActivities_atlas0_png = "UI_DailyActivities_atlas0.png";
            public const string UI_DailyActivities_atlas0_png_assetPath = "fgui/UI_DailyActivities_atlas0.png";

            public const string UI_DailyActivities_fui_bytes = "UI_DailyActivities_fui.bytes";
            public const string UI_DailyActivities_fui_bytes_assetPath = "fgui/UI_DailyActivities_fui.bytes";

            public const string UI_DigTreasure_atlas0_png = "UI_DigTreasure_atlas0.png";
            public const string UI_DigTreasure_atlas0_png_assetPath = "fgui/UI_DigTreasure_atlas0.png";

            public const string UI_DigTreasure_fui_bytes = "UI_DigTreasure_fui.bytes";
            public const string UI_DigTreasure_fui_bytes_assetPath = "fgui/UI_DigTreasure_fui.bytes";

            public const string UI_DragonTideActivity_atlas0_png = "UI_DragonTideActivity_atlas0.png";
            public const string UI_DragonTideActivity_atlas0_png_assetPath = "fgui/UI_DragonTideActivity_atlas0.png";

            public const string UI_DragonTideActivity_fui_bytes = "UI_DragonTideActivity_fui.bytes";
            public const string UI_DragonTideActivity_fui_bytes_assetPath = "fgui/UI_DragonTideActivity_fui.bytes";

            public const string UI_Dungeon_atlas0_png = "UI_Dungeon_atlas0.png";
            public const string UI_Dungeon_atlas0_png_assetPath = "fgui/UI_Dungeon_atlas0.png";

            public const string UI_Dungeon_fui_bytes = "UI_Dungeon_fui.bytes";
            public const string UI_Dungeon_fui_bytes_assetPath = "fgui/UI_Dungeon_fui.bytes";

            public const string UI_EmiratesSupremacy_atlas0_png = "UI_EmiratesSupremacy_atlas0.png";
            public const string UI_EmiratesSupremacy_atlas0_png_assetPath = "fgui/UI_EmiratesSupremacy_atlas0.png";

            public const string UI_EmiratesSupremacy_fui_bytes = "UI_EmiratesSupremacy_fui.bytes";
            public const string UI_EmiratesSupremacy_fui_bytes_assetPath = "fgui/UI_EmiratesSupremacy_fui.bytes";

            public const string UI_Entertainment_atlas0_png = "UI_Entertainment_atlas0.png";
            public const string UI_Entertainment_atlas0_png_assetPath = "fgui/UI_Entertainment_atlas0.png";

            public const string UI_Entertainment_fui_bytes = "UI_Entertainment_fui.bytes";
            public const string UI_Entertainment_fui_bytes_assetPath = "fgui/UI_Entertainment_fui.bytes";

            public const string UI_Family_atlas0_png = "UI_Family_atlas0.png";
            public const string UI_Family_atlas0_png_assetPath = "fgui/UI_Family_atlas0.png";

            public const string UI_Family_fui_bytes = "UI_Family_fui.bytes";
            public const string UI_Family_fui_bytes_assetPath = "fgui/UI_Family_fui.bytes";

            public const string UI_Guide_atlas0_png = "UI_Guide_atlas0.png";
            public const string UI_Guide_atlas0_png_assetPath = "fgui/UI_Guide_atlas0.png";

            public const string UI_Guide_fui_bytes = "UI_Guide_fui.bytes";
            public const string UI_Guide_fui_bytes_assetPath = "fgui/UI_Guide_fui.bytes";

            public const string UI_ImpactFort_atlas0_png = "UI_ImpactFort_atlas0.png";
            public const string UI_ImpactFort_atlas0_png_assetPath = "fgui/UI_ImpactFort_atlas0.png";

            public const string UI_ImpactFort_fui_bytes = "UI_ImpactFort_fui.bytes";
            public const string UI_ImpactFort_fui_bytes_assetPath = "fgui/UI_ImpactFort_fui.bytes";

            /// <summary>
            /// This module has plain atlas images and "_traditional" counterparts. Ordinal order
            /// puts "atlas0_1.png" before "atlas0_1_traditional.png" and that before
            /// "atlas0_traditional.png", because '.' &lt; '_' and '1' &lt; 't'.
            /// </summary>
            public const string UI_LanguageResources_atlas0_png = "UI_LanguageResources_atlas0.png";
            public const string UI_LanguageResources_atlas0_png_assetPath = "fgui/UI_LanguageResources_atlas0.png";

            public const string UI_LanguageResources_atlas0_1_png = "UI_LanguageResources_atlas0_1.png";
            public const string UI_LanguageResources_atlas0_1_png_assetPath = "fgui/UI_LanguageResources_atlas0_1.png";

            public const string UI_LanguageResources_atlas0_1_traditional_png = "UI_LanguageResources_atlas0_1_traditional.png";
            public const string UI_LanguageResources_atlas0_1_traditional_png_assetPath = "fgui/UI_LanguageResources_atlas0_1_traditional.png";

            public const string UI_LanguageResources_atlas0_traditional_png = "UI_LanguageResources_atlas0_traditional.png";
            public const string UI_LanguageResources_atlas0_traditional_png_assetPath = "fgui/UI_LanguageResources_atlas0_traditional.png";

            /// <summary>
            /// The numbering jumps from atlas0 to atlas2 with no atlas1 entry in between; the
            /// "_traditional" copy of atlas2 follows directly because its name only adds a suffix.
            /// </summary>
            public const string UI_LanguageResources_atlas2_png = "UI_LanguageResources_atlas2.png";
            public const string UI_LanguageResources_atlas2_png_assetPath = "fgui/UI_LanguageResources_atlas2.png";

            public const string UI_LanguageResources_atlas2_traditional_png = "UI_LanguageResources_atlas2_traditional.png";
            public const string UI_LanguageResources_atlas2_traditional_png_assetPath = "fgui/UI_LanguageResources_atlas2_traditional.png";

            public const string UI_LanguageResources_fui_bytes = "UI_LanguageResources_fui.bytes";
            public const string UI_LanguageResources_fui_bytes_assetPath = "fgui/UI_LanguageResources_fui.bytes";

            public const string UI_LimitActivity_atlas0_png = "UI_LimitActivity_atlas0.png";
            public const string UI_LimitActivity_atlas0_png_assetPath = "fgui/UI_LimitActivity_atlas0.png";

            public const string UI_LimitActivity_fui_bytes = "UI_LimitActivity_fui.bytes";
            public const string UI_LimitActivity_fui_bytes_assetPath = "fgui/UI_LimitActivity_fui.bytes";

            public const string UI_LimitTimeGift_atlas0_png = "UI_LimitTimeGift_atlas0.png";
            public const string UI_LimitTimeGift_atlas0_png_assetPath = "fgui/UI_LimitTimeGift_atlas0.png";

            public const string UI_LimitTimeGift_fui_bytes = "UI_LimitTimeGift_fui.bytes";
            public const string UI_LimitTimeGift_fui_bytes_assetPath = "fgui/UI_LimitTimeGift_fui.bytes";

            public const string UI_Loading_atlas0_png = "UI_Loading_atlas0.png";
            public const string UI_Loading_atlas0_png_assetPath = "fgui/UI_Loading_atlas0.png";

            public const string UI_Loading_fui_bytes = "UI_Loading_fui.bytes";
            public const string UI_Loading_fui_bytes_assetPath = "fgui/UI_Loading_fui.bytes";

            /// <summary>
            /// Login has a single atlas0 image and then an atlas1 series, "atlas1.png" followed by
            /// "atlas1_1" through "atlas1_8", before its fui entry.
            /// </summary>
            public const string UI_Login_atlas0_png = "UI_Login_atlas0.png";
            public const string UI_Login_atlas0_png_assetPath = "fgui/UI_Login_atlas0.png";

            public const string UI_Login_atlas1_png = "UI_Login_atlas1.png";
            public const string UI_Login_atlas1_png_assetPath = "fgui/UI_Login_atlas1.png";

            public const string UI_Login_atlas1_1_png = "UI_Login_atlas1_1.png";
            public const string UI_Login_atlas1_1_png_assetPath = "fgui/UI_Login_atlas1_1.png";

            public const string UI_Login_atlas1_2_png = "UI_Login_atlas1_2.png";
            public const string UI_Login_atlas1_2_png_assetPath = "fgui/UI_Login_atlas1_2.png";

            public const string UI_Login_atlas1_3_png = "UI_Login_atlas1_3.png";
            public const string UI_Login_atlas1_3_png_assetPath = "fgui/UI_Login_atlas1_3.png";

            public const string UI_Login_atlas1_4_png = "UI_Login_atlas1_4.png";
            public const string UI_Login_atlas1_4_png_assetPath = "fgui/UI_Login_atlas1_4.png";

            public const string UI_Login_atlas1_5_png = "UI_Login_atlas1_5.png";
            public const string UI_Login_atlas1_5_png_assetPath = "fgui/UI_Login_atlas1_5.png";

            public const string UI_Login_atlas1_6_png = "UI_Login_atlas1_6.png";
            public const string UI_Login_atlas1_6_png_assetPath = "fgui/UI_Login_atlas1_6.png";

            public const string UI_Login_atlas1_7_png = "UI_Login_atlas1_7.png";
            public const string UI_Login_atlas1_7_png_assetPath = "fgui/UI_Login_atlas1_7.png";

            public const string UI_Login_atlas1_8_png = "UI_Login_atlas1_8.png";
            public const string UI_Login_atlas1_8_png_assetPath = "fgui/UI_Login_atlas1_8.png";

            public const string UI_Login_fui_bytes = "UI_Login_fui.bytes";
            public const string UI_Login_fui_bytes_assetPath = "fgui/UI_Login_fui.bytes";

            public const string UI_LuckCard_atlas0_png = "UI_LuckCard_atlas0.png";
            public const string UI_LuckCard_atlas0_png_assetPath = "fgui/UI_LuckCard_atlas0.png";

            public const string UI_LuckCard_fui_bytes = "UI_LuckCard_fui.bytes";
            public const string UI_LuckCard_fui_bytes_assetPath = "fgui/UI_LuckCard_fui.bytes";

            public const string UI_LuckLottery_atlas0_png = "UI_LuckLottery_atlas0.png";
            public const string UI_LuckLottery_atlas0_png_assetPath = "fgui/UI_LuckLottery_atlas0.png";

            public const string UI_LuckLottery_fui_bytes = "UI_LuckLottery_fui.bytes";
            public const string UI_LuckLottery_fui_bytes_assetPath = "fgui/UI_LuckLottery_fui.bytes";

            public const string UI_MainCity_atlas0_png = "UI_MainCity_atlas0.png";
            public const string UI_MainCity_atlas0_png_assetPath = "fgui/UI_MainCity_atlas0.png";

            public const string UI_MainCity_fui_bytes = "UI_MainCity_fui.bytes";
            public const string UI_MainCity_fui_bytes_assetPath = "fgui/UI_MainCity_fui.bytes";

            /// <summary>
            /// Several modules, starting with this one, declare only the "_fui.bytes" entry and no
            /// atlas image, so code that expects an atlas for every module cannot rely on these
            /// constants alone.
            /// </summary>
            public const string UI_Market_fui_bytes = "UI_Market_fui.bytes";
            public const string UI_Market_fui_bytes_assetPath = "fgui/UI_Market_fui.bytes";

            public const string UI_MonthlyCard_atlas0_png = "UI_MonthlyCard_atlas0.png";
            public const string UI_MonthlyCard_atlas0_png_assetPath = "fgui/UI_MonthlyCard_atlas0.png";

            public const string UI_MonthlyCard_fui_bytes = "UI_MonthlyCard_fui.bytes";
            public const string UI_MonthlyCard_fui_bytes_assetPath = "fgui/UI_MonthlyCard_fui.bytes";

            public const string UI_MysteryMerchant_fui_bytes = "UI_MysteryMerchant_fui.bytes";
            public const string UI_MysteryMerchant_fui_bytes_assetPath = "fgui/UI_MysteryMerchant_fui.bytes";

            public const string UI_NoviceDictionary_fui_bytes = "UI_NoviceDictionary_fui.bytes";
            public const string UI_NoviceDictionary_fui_bytes_assetPath = "fgui/UI_NoviceDictionary_fui.bytes";

            public const string UI_Partner_fui_bytes = "UI_Partner_fui.bytes";
            public const string UI_Partner_fui_bytes_assetPath = "fgui/UI_Partner_fui.bytes";

            /// <summary>
            /// "UI_PetExchange" is listed ahead of "UI_Pet_" because 'E' sorts below '_' in ordinal
            /// order, the same rule as the Battle entries.
            /// </summary>
            public const string UI_PetExchange_fui_bytes = "UI_PetExchange_fui.bytes";
            public const string UI_PetExchange_fui_bytes_assetPath = "fgui/UI_PetExchange_fui.bytes";

            public const string UI_Pet_atlas0_png = "UI_Pet_atlas0.png";
            public const string UI_Pet_atlas0_png_assetPath = "fgui/UI_Pet_atlas0.png";

            public const string UI_Pet_fui_bytes = "UI_Pet_fui.bytes";
            public const string UI_Pet_fui_bytes_assetPath = "fgui/UI_Pet_fui.bytes";

            public const string UI_Popup_atlas0_png = "UI_Popup_atlas0.png";
            public const string UI_Popup_atlas0_png_assetPath = "fgui/UI_Popup_atlas0.png";

            public const string UI_Popup_fui_bytes = "UI_Popup_fui.bytes";
            public const string UI_Popup_fui_bytes_assetPath = "fgui/UI_Popup_fui.bytes";

            public const string UI_PreferentialActivity_fui_bytes = "UI_PreferentialActivity_fui.bytes";
            public const string UI_PreferentialActivity_fui_bytes_assetPath = "fgui/UI_PreferentialActivity_fui.bytes";

            public const string UI_Privilege_atlas0_png = "UI_Privilege_atlas0.png";
            public const string UI_Privilege_atlas0_png_assetPath = "fgui/UI_Privilege_atlas0.png";

            public const string UI_Privilege_atlas0_1_png = "UI_Privilege_atlas0_1.png";
            public const string UI_Privilege_atlas0_1_png_assetPath = "fgui/UI_Privilege_atlas0_1.png";

            public const string UI_Privilege_fui_bytes = "UI_Privilege_fui.bytes";
            public const string UI_Privilege_fui_bytes_assetPath = "fgui/UI_Privilege_fui.bytes";

            /// <summary>
            /// Public has atlas0 with "_1" and "_2" follow-on images, its fui entry, and then a
            /// ".wav" file.
            /// </summary>
            public const string UI_Public_atlas0_png = "UI_Public_atlas0.png";
            public const string UI_Public_atlas0_png_assetPath = "fgui/UI_Public_atlas0.png";

            public const string UI_Public_atlas0_1_png = "UI_Public_atlas0_1.png";
            public const string UI_Public_atlas0_1_png_assetPath = "fgui/UI_Public_atlas0_1.png";

            public const string UI_Public_atlas0_2_png = "UI_Public_atlas0_2.png";
            public const string UI_Public_atlas0_2_png_assetPath = "fgui/UI_Public_atlas0_2.png";

            public const string UI_Public_fui_bytes = "UI_Public_fui.bytes";
            public const string UI_Public_fui_bytes_assetPath = "fgui/UI_Public_fui.bytes";

            /// <summary>
            /// Not every entry in this archive is an image or a ".bytes" file; this sound file sits
            /// here with the module prefix and uses the "_wav" identifier suffix. Its trailing name
            /// part is kept as it stands.
            /// </summary>
            public const string UI_Public_u1ijb2d_wav = "UI_Public_u1ijb2d.wav";
            public const string UI_Public_u1ijb2d_wav_assetPath = "fgui/UI_Public_u1ijb2d.wav";

            public const string UI_QuarterlyGameEvents_atlas0_png = "UI_QuarterlyGameEvents_atlas0.png";
            public const string UI_QuarterlyGameEvents_atlas0_png_assetPath = "fgui/UI_QuarterlyGameEvents_atlas0.png";

            /// <summary>
            /// These atlas images carry a letter-and-digit suffix after "atlas_" rather than a
            /// number; in ordinal order they follow "atlas0" because '0' sorts below '_'.
            /// </summary>
            public const string UI_QuarterlyGameEvents_atlas_c7ts4v_png = "UI_QuarterlyGameEvents_atlas_c7ts4v.png";
            public const string UI_QuarterlyGameEvents_atlas_c7ts4v_png_assetPath = "fgui/UI_QuarterlyGameEvents_atlas_c7ts4v.png";

            public const string UI_QuarterlyGameEvents_atlas_c7ts4w_png = "UI_QuarterlyGameEvents_atlas_c7ts4w.png";
            public const string UI_QuarterlyGameEvents_atlas_c7ts4w_png_assetPath = "fgui/UI_QuarterlyGameEvents_atlas_c7ts4w.png";

            public const string UI_QuarterlyGameEvents_atlas_c7ts4x_png = "UI_QuarterlyGameEvents_atlas_c7ts4x.png";
            public const string UI_QuarterlyGameEvents_atlas_c7ts4x_png_assetPath = "fgui/UI_QuarterlyGameEvents_atlas_c7ts4x.png";

            public const string UI_QuarterlyGameEvents_atlas_c7ts4y_png = "UI_QuarterlyGameEvents_atlas_c7ts4y.png";
            public const string UI_QuarterlyGameEvents_atlas_c7ts4y_png_assetPath = "fgui/UI_QuarterlyGameEvents_atlas_c7ts4y.png";

            public const string UI_QuarterlyGameEvents_atlas_c7ts4z_png = "UI_QuarterlyGameEvents_atlas_c7ts4z.png";
            public const string UI_QuarterlyGameEvents_atlas_c7ts4z_png_assetPath = "fgui/UI_QuarterlyGameEvents_atlas_c7ts4z.png";

            /// <summary>
            /// The fui entry follows all the atlas images of this module, since 'f' sorts after
            /// 'a'.
            /// </summary>
            public const string UI_QuarterlyGameEvents_fui_bytes = "UI_QuarterlyGameEvents_fui.bytes";
            public const string UI_QuarterlyGameEvents_fui_bytes_assetPath = "fgui/UI_QuarterlyGameEvents_fui.bytes";

            public const string UI_Ranking_atlas0_png = "UI_Ranking_atlas0.png";
            public const string UI_Ranking_atlas0_png_assetPath = "fgui/UI_Ranking_atlas0.png";

            public const string UI_Ranking_fui_bytes = "UI_Ranking_fui.bytes";
            public const string UI_Ranking_fui_bytes_assetPath = "fgui/UI_Ranking_fui.bytes";

            public const string UI_Recharge_atlas0_png = "UI_Recharge_atlas0.png";
            public const string UI_Recharge_atlas0_png_assetPath = "fgui/UI_Recharge_atlas0.png";

            public const string UI_Recharge_fui_bytes = "UI_Recharge_fui.bytes";
            public const string UI_Recharge_fui_bytes_assetPath = "fgui/UI_Recharge_fui.bytes";

            public const string UI_RoleAttributes_atlas0_png = "UI_RoleAttributes_atlas0.png";
            public const string UI_RoleAttributes_atlas0_png_assetPath = "fgui/UI_RoleAttributes_atlas0.png";

            public const string UI_RoleAttributes_fui_bytes = "UI_RoleAttributes_fui.bytes";
            public const string UI_RoleAttributes_fui_bytes_assetPath = "fgui/UI_RoleAttributes_fui.bytes";

            public const string UI_Shop_atlas0_png = "UI_Shop_atlas0.png";
            public const string UI_Shop_atlas0_png_assetPath = "fgui/UI_Shop_atlas0.png";

            public const string UI_Shop_fui_bytes = "UI_Shop_fui.bytes";
            public const string UI_Shop_fui_bytes_assetPath = "fgui/UI_Shop_fui.bytes";

            public const string UI_Smithing_atlas0_png = "UI_Smithing_atlas0.png";
            public const string UI_Smithing_atlas0_png_assetPath = "fgui/UI_Smithing_atlas0.png";

            public const string UI_Smithing_fui_bytes = "UI_Smithing_fui.bytes";
            public const string UI_Smithing_fui_bytes_assetPath = "fgui/UI_Smithing_fui.bytes";

            public const string UI_SoulBattle_atlas0_png = "UI_SoulBattle_atlas0.png";
            public const string UI_SoulBattle_atlas0_png_assetPath = "fgui/UI_SoulBattle_atlas0.png";

            public const string UI_SoulBattle_fui_bytes = "UI_SoulBattle_fui.bytes";
            public const string UI_SoulBattle_fui_bytes_assetPath = "fgui/UI_SoulBattle_fui.bytes";

            public const string UI_Stall_atlas0_png = "UI_Stall_atlas0.png";
            public const string UI_Stall_atlas0_png_assetPath = "fgui/UI_Stall_atlas0.png";

            public const string UI_Stall_fui_bytes = "UI_Stall_fui.bytes";
            public const string UI_Stall_fui_bytes_assetPath = "fgui/UI_Stall_fui.bytes";

            public const string UI_StoreHouse_fui_bytes = "UI_StoreHouse_fui.bytes";
            public const string UI_StoreHouse_fui_bytes_assetPath = "fgui/UI_StoreHouse_fui.bytes";

            public const string UI_SystemSetting_atlas0_png = "UI_SystemSetting_atlas0.png";
            public const string UI_SystemSetting_atlas0_png_assetPath = "fgui/UI_SystemSetting_atlas0.png";

            public const string UI_SystemSetting_fui_bytes = "UI_SystemSetting_fui.bytes";
            public const string UI_SystemSetting_fui_bytes_assetPath = "fgui/UI_SystemSetting_fui.bytes";

            public const string UI_Task_fui_bytes = "UI_Task_fui.bytes";
            public const string UI_Task_fui_bytes_assetPath = "fgui/UI_Task_fui.bytes";

            public const string UI_Team_atlas0_png = "UI_Team_atlas0.png";
            public const string UI_Team_atlas0_png_assetPath = "fgui/UI_Team_atlas0.png";

            public const string UI_Team_fui_bytes = "UI_Team_fui.bytes";
            public const string UI_Team_fui_bytes_assetPath = "fgui/UI_Team_fui.bytes";

            public const string UI_ThrillWars_atlas0_png = "UI_ThrillWars_atlas0.png";
            public const string UI_ThrillWars_atlas0_png_assetPath = "fgui/UI_ThrillWars_atlas0.png";

            public const string UI_ThrillWars_fui_bytes = "UI_ThrillWars_fui.bytes";
            public const string UI_ThrillWars_fui_bytes_assetPath = "fgui/UI_ThrillWars_fui.bytes";

            public const string UI_Trade_atlas0_png = "UI_Trade_atlas0.png";
            public const string UI_Trade_atlas0_png_assetPath = "fgui/UI_Trade_atlas0.png";

            public const string UI_Trade_fui_bytes = "UI_Trade_fui.bytes";
            public const string UI_Trade_fui_bytes_assetPath = "fgui/UI_Trade_fui.bytes";

            public const string UI_TreasureCourt_atlas0_png = "UI_TreasureCourt_atlas0.png";
            public const string UI_TreasureCourt_atlas0_png_assetPath = "fgui/UI_TreasureCourt_atlas0.png";

            public const string UI_TreasureCourt_fui_bytes = "UI_TreasureCourt_fui.bytes";
            public const string UI_TreasureCourt_fui_bytes_assetPath = "fgui/UI_TreasureCourt_fui.bytes";

            public const string UI_Update_atlas0_png = "UI_Update_atlas0.png";
            public const string UI_Update_atlas0_png_assetPath = "fgui/UI_Update_atlas0.png";

            public const string UI_Update_fui_bytes = "UI_Update_fui.bytes";
            public const string UI_Update_fui_bytes_assetPath = "fgui/UI_Update_fui.bytes";

            /// <summary>
            /// The module name is all upper case; since uppercase letters sort below lowercase
            /// ones, "UI_VIP" comes before "UI_WatchBattleList" only because 'V' &lt; 'W', its own
            /// case making no difference here.
            /// </summary>
            public const string UI_VIP_atlas0_png = "UI_VIP_atlas0.png";
            public const string UI_VIP_atlas0_png_assetPath = "fgui/UI_VIP_atlas0.png";

            public const string UI_VIP_fui_bytes = "UI_VIP_fui.bytes";
            public const string UI_VIP_fui_bytes_assetPath = "fgui/UI_VIP_fui.bytes";

            public const string UI_WatchBattleList_atlas0_png = "UI_WatchBattleList_atlas0.png";
            public const string UI_WatchBattleList_atlas0_png_assetPath = "fgui/UI_WatchBattleList_atlas0.png";

            public const string UI_WatchBattleList_fui_bytes = "UI_WatchBattleList_fui.bytes";
            public const string UI_WatchBattleList_fui_bytes_assetPath = "fgui/UI_WatchBattleList_fui.bytes";

            public const string UI_Welfare_atlas0_png = "UI_Welfare_atlas0.png";
            public const string UI_Welfare_atlas0_png_assetPath = "fgui/UI_Welfare_atlas0.png";

            public const string UI_Welfare_fui_bytes = "UI_Welfare_fui.bytes";
            public const string UI_Welfare_fui_bytes_assetPath = "fgui/UI_Welfare_fui.bytes";

            public const string UI_WorldMap_atlas0_png = "UI_WorldMap_atlas0.png";
            public const string UI_WorldMap_atlas0_png_assetPath = "fgui/UI_WorldMap_atlas0.png";

            /// <summary>
            /// Last entry of the archive; in ordinal order "UI_WorldMap" follows "UI_Welfare"
            /// because 'o' sorts after 'e'.
            /// </summary>
            public const string UI_WorldMap_fui_bytes = "UI_WorldMap_fui.bytes";
            public const string UI_WorldMap_fui_bytes_assetPath = "fgui/UI_WorldMap_fui.bytes";

        }

        /// <summary>
        /// Archive of two ".prefab" entries whose asset paths start with "login/", the NAME
        /// "login.ab" minus the extension; as with the other prefab classes, the identifiers drop
        /// ".prefab".
        /// </summary>
        public sealed class LOGIN
        {
            public const string NAME = "login.ab";
            /// <summary>
            /// Identifier MenuPanel drops ".prefab", and its asset path is "login/" followed by the
            /// same file name.
            /// </summary>
            public const string MenuPanel = "MenuPanel.prefab";
            public const string MenuPanel_assetPath = "login/MenuPanel.prefab";

            public const string StartupPanel = "StartupPanel.prefab";
            public const string StartupPanel_assetPath = "login/StartupPanel.prefab";

        }

        /// <summary>
        /// The class name maps the slash in NAME to an underscore: "audios/Background.ab" becomes
        /// AUDIOS_BACKGROUND. Asset paths place files under "audios/Background/", so the folder is
        /// the whole NAME without ".ab", including the "audios/" part. Entries here keep their
        /// extension as an identifier suffix, as in the fgui archive.
        /// </summary>
        public sealed class AUDIOS_BACKGROUND
        {
            public const string NAME = "audios/Background.ab";
            /// <summary>
            /// The file name "BackGround.wav" and the folder "Background" differ in letter case;
            /// each string must be used exactly as declared wherever names are compared with case
            /// taken into account.
            /// </summary>
            public const string BackGround_wav = "BackGround.wav";
            public const string BackGround_wav_assetPath = "audios/Background/BackGround.wav";

            /// <summary>
            /// "bgm.mp3" sits between "BackGround.wav" and "Hide.ogg", so the order in this class
            /// ignores letter case, unlike the ordinal order that lowercase 'b' would give.
            /// </summary>
            public const string bgm_mp3 = "bgm.mp3";
            public const string bgm_mp3_assetPath = "audios/Background/bgm.mp3";

            public const string Hide_ogg = "Hide.ogg";
            public const string Hide_ogg_assetPath = "audios/Background/Hide.ogg";

            /// <summary>
            /// One of two ".ogg" entries; each audio file keeps its own extension in the
            /// identifier, so names that differ only by format would still get distinct constants.
            /// </summary>
            public const string Seek_ogg = "Seek.ogg";
            public const string Seek_ogg_assetPath = "audios/Background/Seek.ogg";

        }

        /// <summary>
        /// Second archive under the "audios/" folder: NAME "audios/UI.ab" and asset paths under
        /// "audios/UI/", named by the same slash-to-underscore rule as AUDIOS_BACKGROUND.
        /// </summary>
        public sealed class AUDIOS_UI
        {
            public const string NAME = "audios/UI.ab";
            /// <summary>
            /// The identifier keeps the extension as "_wav", so this entry and click_mp3 below stay
            /// distinct constants even though both are click sounds in different formats.
            /// </summary>
            public const string btnClick_wav = "btnClick.wav";
            public const string btnClick_wav_assetPath = "audios/UI/btnClick.wav";

            /// <summary>
            /// Asset path is "audios/UI/" followed by the bare name, matching the pairing rule used
            /// by every other entry.
            /// </summary>
            public const string click_mp3 = "click.mp3";
            public const string click_mp3_assetPath = "audios/UI/click.mp3";

        }

    }
}
