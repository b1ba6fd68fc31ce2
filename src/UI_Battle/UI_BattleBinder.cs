/*
 * Registers every binding class of the UI_Battle package with FairyGUI's object factory, so
 * objects created from each item URL are built as the matching typed class instead of a plain
 * component. BindAll must run before any of these components is created, including children nested
 * inside other components, because the factory looks up the extension at creation time. Both the
 * CreateInstance casts and the typed child casts in each ConstructFromXML depend on this.
 */
using FairyGUI;

namespace UI_Battle
{
    /// <summary>
    /// Maps the UI_Battle package item URLs to their binding classes.
    /// </summary>
    public class UI_BattleBinder
    {
        /// <summary>
        /// Each call maps one URL constant to one type. No component is created here, so the order
        /// of the calls does not matter.
        /// </summary>
        public static void BindAll()
        {
            // A component left out of this list is created as its base FairyGUI type. Casting it
            // to its binding class then throws InvalidCastException, whether the cast is direct or
            // on a nested child such as the panels UI_BattleWindow reads.
            UIObjectFactory.SetPackageItemExtension(UI_AttrItem04.URL, typeof(UI_AttrItem04));
            UIObjectFactory.SetPackageItemExtension(UI_PetItem1.URL, typeof(UI_PetItem1));
            UIObjectFactory.SetPackageItemExtension(UI_PetUseItem.URL, typeof(UI_PetUseItem));
            UIObjectFactory.SetPackageItemExtension(UI_BuffTips.URL, typeof(UI_BuffTips));
            UIObjectFactory.SetPackageItemExtension(UI_PetCommandPanel.URL, typeof(UI_PetCommandPanel));
            UIObjectFactory.SetPackageItemExtension(UI_BattleWindow.URL, typeof(UI_BattleWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BattleOrderRecordWindow.URL, typeof(UI_BattleOrderRecordWindow));
            UIObjectFactory.SetPackageItemExtension(UI_RecordLabel.URL, typeof(UI_RecordLabel));
            UIObjectFactory.SetPackageItemExtension(UI_WatchPlayerItem.URL, typeof(UI_WatchPlayerItem));
            UIObjectFactory.SetPackageItemExtension(UI_SkillIcon.URL, typeof(UI_SkillIcon));
            UIObjectFactory.SetPackageItemExtension(UI_OrderItem.URL, typeof(UI_OrderItem));
            UIObjectFactory.SetPackageItemExtension(UI_BattleMatchListWindow.URL, typeof(UI_BattleMatchListWindow));
            UIObjectFactory.SetPackageItemExtension(UI_BtnAutoOrder.URL, typeof(UI_BtnAutoOrder));
            UIObjectFactory.SetPackageItemExtension(UI_BattleMatchListView.URL, typeof(UI_BattleMatchListView));
            UIObjectFactory.SetPackageItemExtension(UI_SkillItem1.URL, typeof(UI_SkillItem1));
            UIObjectFactory.SetPackageItemExtension(UI_BattleSkill.URL, typeof(UI_BattleSkill));
            UIObjectFactory.SetPackageItemExtension(UI_SkillPanel.URL, typeof(UI_SkillPanel));
            UIObjectFactory.SetPackageItemExtension(UI_BattleBtn.URL, typeof(UI_BattleBtn));
            UIObjectFactory.SetPackageItemExtension(UI_AttrSettingToggle.URL, typeof(UI_AttrSettingToggle));
            UIObjectFactory.SetPackageItemExtension(UI_PetSkillItem.URL, typeof(UI_PetSkillItem));
            UIObjectFactory.SetPackageItemExtension(UI_SelectOrderPanel.URL, typeof(UI_SelectOrderPanel));
            UIObjectFactory.SetPackageItemExtension(UI_RoundTips.URL, typeof(UI_RoundTips));
            UIObjectFactory.SetPackageItemExtension(UI_PetPanelS3.URL, typeof(UI_PetPanelS3));
            UIObjectFactory.SetPackageItemExtension(UI_PetSkillItem1.URL, typeof(UI_PetSkillItem1));
            UIObjectFactory.SetPackageItemExtension(UI_RoundBar.URL, typeof(UI_RoundBar));
            UIObjectFactory.SetPackageItemExtension(UI_GlobalBuff.URL, typeof(UI_GlobalBuff));
            UIObjectFactory.SetPackageItemExtension(UI_ItemBagPanel.URL, typeof(UI_ItemBagPanel));
            UIObjectFactory.SetPackageItemExtension(UI_PetSkillPanel.URL, typeof(UI_PetSkillPanel));
        }
    }
}
