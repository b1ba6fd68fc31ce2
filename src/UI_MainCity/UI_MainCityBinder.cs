/*
 * Registers the custom classes of the UI_MainCity package with FairyGUI's object factory, pairing
 * each package item URL with the C# type to instantiate. After BindAll runs,
 * UIPackage.CreateObject and any nested child built from these items yield the registered
 * subclass, which lets each CreateInstance cast and each typed GetChildAt cast succeed. Any item
 * created before registration comes out as a plain FairyGUI type, and those casts throw.
 */
using FairyGUI;

namespace UI_MainCity
{
    public class UI_MainCityBinder
    {
        /// <summary>
        /// Lookups happen when objects are created, so the order of these calls does not matter;
        /// they only need to run before those objects are built.
        /// </summary>
        public static void BindAll()
        {
            // Some entries pass a literal URL and others pass the class's URL constant, so a
            // literal must be kept in step with its class by hand.
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1g705ubhf", typeof(UI_ButtonMainCityCommon1));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gasy9ck", typeof(UI_MarqueeWindow));
            // Because this passes UI_HangUp.URL, a change to that constant is picked up here as
            // well.
            UIObjectFactory.SetPackageItemExtension(UI_HangUp.URL, typeof(UI_HangUp));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gd7t3bdi", typeof(UI_ButtonChat2));
            UIObjectFactory.SetPackageItemExtension(UI_CntGuide1.URL, typeof(UI_CntGuide1));
            UIObjectFactory.SetPackageItemExtension(UI_CntGuide2.URL, typeof(UI_CntGuide2));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gds1q8d", typeof(UI_ReturnBtn));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gds1q8k", typeof(UI_AutoBattleBtn));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1ggvf6eq", typeof(UI_ChiefPlayerBtn));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gheo47k", typeof(UI_TaskItem));
            // UI_ComTeamItem derives from GButton, and the factory accepts button subclasses the
            // same way it accepts components.
            UIObjectFactory.SetPackageItemExtension(UI_ComTeamItem.URL, typeof(UI_ComTeamItem));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1ghrpq94", typeof(UI_MainCityNewWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ComMainTaskAndTeamNew.URL, typeof(UI_ComMainTaskAndTeamNew));
            UIObjectFactory.SetPackageItemExtension(UI_ComMainLeftTop.URL, typeof(UI_ComMainLeftTop));
            // This registration lets child 4 of UI_ComMainLeftTop come out as UI_TopMapInfoNew.
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1ghrpq99", typeof(UI_TopMapInfoNew));
            UIObjectFactory.SetPackageItemExtension(UI_ComChatInfo.URL, typeof(UI_ComChatInfo));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1ghrpqc5", typeof(UI_ButtonChat));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1ghrpqc6", typeof(UI_RoleInfoViewNew));
            UIObjectFactory.SetPackageItemExtension(UI_ComBuffListNew.URL, typeof(UI_ComBuffListNew));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1giowcbdl", typeof(UI_SpineGuideWindow));
            // UI_ChiefRankBtn backs m_myRankInfo in UI_ComMainTaskAndTeamNew.
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gjjrlex", typeof(UI_ChiefRankBtn));
            // UI_ComSystemInfo is nested inside UI_ComMainLeftTop, so both entries must be in
            // place before the left-top component is created.
            UIObjectFactory.SetPackageItemExtension(UI_ComSystemInfo.URL, typeof(UI_ComSystemInfo));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gldy2bbw", typeof(UI_ProgressBarBettery));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gljribdt", typeof(UI_BtnSwith));
            UIObjectFactory.SetPackageItemExtension(UI_CntPetHead.URL, typeof(UI_CntPetHead));
            // UI_ChatUpButton backs m_btn_chatup in UI_ComChatInfo.
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gm76v8s", typeof(UI_ChatUpButton));
            // UI_chatChannelBtn backs three buttons in UI_ComChatInfo.
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1goglfbgg", typeof(UI_chatChannelBtn));
            UIObjectFactory.SetPackageItemExtension(UI_MainChatChannelFilterWindow.URL, typeof(UI_MainChatChannelFilterWindow));
            // UI_channelSelect backs all seven selectors of the channel filter window.
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1goglfbgk", typeof(UI_channelSelect));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1golbdbgx", typeof(UI_familyBossBattleTipsButton));
            UIObjectFactory.SetPackageItemExtension(UI_ComChatContent.URL, typeof(UI_ComChatContent));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gp2qabd1", typeof(UI_AutoMeetEnmeyBtn));
            UIObjectFactory.SetPackageItemExtension(UI_ExitWatchBattleBtn.URL, typeof(UI_ExitWatchBattleBtn));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gpeb436", typeof(UI_RecommendCodeWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ComBuffitem.URL, typeof(UI_ComBuffitem));
            UIObjectFactory.SetPackageItemExtension(UI_GameGuideWindow.URL, typeof(UI_GameGuideWindow));
            UIObjectFactory.SetPackageItemExtension(UI_ComGuideContent.URL, typeof(UI_ComGuideContent));
            UIObjectFactory.SetPackageItemExtension(UI_EmiratesSupremacyView.URL, typeof(UI_EmiratesSupremacyView));
            UIObjectFactory.SetPackageItemExtension(UI_FightRankItem.URL, typeof(UI_FightRankItem));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gs8lfch", typeof(UI_RevolvingLight));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gsds8bha", typeof(UI_CloudGameTipsWindow));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gtrrn1h", typeof(UI_testGmBtn));
            // UI_TeamProgressBarGeneral supplies the hp and mp bars of UI_ComTeamItem.
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1guvsfbgt", typeof(UI_TeamProgressBarGeneral));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gvohzd0", typeof(UI_ButtonMainCityCommon));
            UIObjectFactory.SetPackageItemExtension("ui://zd864f1gwakv93", typeof(UI_MainCityTipsWindow));
            // A class missing from this list is created as its plain FairyGUI type instead.
            UIObjectFactory.SetPackageItemExtension(UI_ComMaskMarquee.URL, typeof(UI_ComMaskMarquee));
        }
    }
}
