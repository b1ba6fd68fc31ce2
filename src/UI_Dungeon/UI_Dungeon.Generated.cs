/*
 * Registers each package item URL with the class to instantiate for it. Creating the item, either
 * directly or as a child of another component, then yields the typed wrapper instead of a plain
 * GComponent. BindAll must run before any of these components are created. Every CreateInstance
 * and ConstructFromXML in these wrappers casts to a registered type and throws
 * InvalidCastException otherwise. Some calls pass a class's URL constant and others a literal
 * string; both forms register the mapping the same way.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_Dungeon
{
    public class UI_DungeonBinder
    {
        /// <summary>
        /// Nested wrappers, such as the pages inside UI_DungeonWindow, also depend on these
        /// entries. A parent's children are created through the same factory while the parent is
        /// being built.
        /// </summary>
        public static void BindAll()
        {
            // A literal URL must equal the package item's URL exactly. A mismatch raises no error
            // here, but the item is then created as its base type and later casts to the wrapper
            // fail.
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgaa5n13r", typeof(UI_PetTestSpriteCom));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgb4701k", typeof(UI_RewardButton));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgcnxx136", typeof(UI_PetCommonLibraryWindow));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgcnxx138", typeof(UI_PetSelectBtn1));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgcnxx13a", typeof(UI_PetSelectDetailInfoView));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgcnxx13d", typeof(UI_PropertyContent));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgcnxx13g", typeof(UI_PetSelectBtn2));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgcnxx13i", typeof(UI_PetLendWindow));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgcnxx13k", typeof(UI_PetLendRecordCom));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgcnxx13l", typeof(UI_PetLendRewardCom));
            // Passing the class's URL constant keeps this mapping in step with the class if the
            // constant changes.
            UIObjectFactory.SetPackageItemExtension(UI_BraveLandPage.URL, typeof(UI_BraveLandPage));
            UIObjectFactory.SetPackageItemExtension(UI_DungeonPage2.URL, typeof(UI_DungeonPage2));
            UIObjectFactory.SetPackageItemExtension(UI_DungeonPage5.URL, typeof(UI_DungeonPage5));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgf95q1d", typeof(UI_PracticeBossView));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgh3sr13n", typeof(UI_PetRecalInfo));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgkj8e0", typeof(UI_TowerRankWindow));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgkj8e1", typeof(UI_RankItem));
            // Both battle windows need their page types registered as well: UI_TowerDungeonPage,
            // UI_FamilyBossPage and UI_TowerResultPage. Their ConstructFromXML casts children to
            // those types.
            UIObjectFactory.SetPackageItemExtension(UI_BattleDungeonInfoWindow.URL, typeof(UI_BattleDungeonInfoWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BattleDungeonResultWindow.URL, typeof(UI_BattleDungeonResultWindow));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgkj8e7", typeof(UI_TowerAwardRankWindow));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgkj8e9", typeof(UI_RewardRankItem1));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgkj8ea", typeof(UI_RewardRankItem2));
            // UI_DungeonWindow casts each of its six page children on construction, so every page
            // type, including UI_PetTestPage and UI_DungeonPage5, must be registered.
            UIObjectFactory.SetPackageItemExtension(UI_DungeonWindow.URL, typeof(UI_DungeonWindow));
            UIObjectFactory.SetPackageItemExtension(UI_FairyTowerPage.URL, typeof(UI_FairyTowerPage));
            UIObjectFactory.SetPackageItemExtension(UI_DungeonPage1.URL, typeof(UI_DungeonPage1));
            UIObjectFactory.SetPackageItemExtension(UI_DungeonEnterWindow.URL, typeof(UI_DungeonEnterWindow));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgkj8eq", typeof(UI_TowerResultPage));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgkj8er", typeof(UI_TowerDungeonPage));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgkj8et", typeof(UI_RuleDes1));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgkj8eu", typeof(UI_RuleDes2));
            UIObjectFactory.SetPackageItemExtension(UI_DungenonTeamAgreeItem.URL, typeof(UI_DungenonTeamAgreeItem));
            UIObjectFactory.SetPackageItemExtension(UI_DungenonTeamAgreetipsWindow.URL, typeof(UI_DungenonTeamAgreetipsWindow));
            UIObjectFactory.SetPackageItemExtension(UI_DungeonPage4.URL, typeof(UI_DungeonPage4));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgmqzt1j", typeof(UI_TowerButton));
            UIObjectFactory.SetPackageItemExtension(UI_DungeonPage3.URL, typeof(UI_DungeonPage3));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgmzlo1a", typeof(UI_practiceCopyBoss));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgmzlo1b", typeof(UI_PracticeCopyBossView));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgmzlo1c", typeof(UI_PracticeCopyDetailsView));
            UIObjectFactory.SetPackageItemExtension(UI_FamilyBossPage.URL, typeof(UI_FamilyBossPage));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgtcow12x", typeof(UI_PetTestPage));
            UIObjectFactory.SetPackageItemExtension("ui://gmqu1ewgtcow133", typeof(UI_PetTestBossLevel));
        }
    }
}
