/*
 * Registers each custom class of this namespace against its package item URL with the FairyGUI
 * object factory. When the package then builds one of those items, whether standalone or nested
 * inside another, it creates the custom class and runs its ConstructFromXML. BindAll must run
 * before any item of the UI_QuarterlyGameEvents package is created. The typed CreateInstance
 * methods and the casts inside every ConstructFromXML depend on it.
 */
using FairyGUI;
using FairyGUI.Utils;
using UnityEngine;

namespace UI_QuarterlyGameEvents
{
    public class UI_QuarterlyGameEventsBinder
    {
        /// <summary>
        /// Each call maps one URL to one type. An item without an entry here is created as its base
        /// FairyGUI class, so a cast to the custom class throws InvalidCastException.
        /// </summary>
        public static void BindAll()
        {
            // This entry and the one for UI_warCommuniqueItem are keyed by a literal string, which
            // therefore has to match the item's id in the package by hand.
            UIObjectFactory.SetPackageItemExtension("ui://qfwrcxi9c7ts3q", typeof(UI_GlodCupWindow));
            // Containers and the items they cast are registered in the same pass.
            // UI_GlodCupRankingView casts children to UI_theBraveCopyRankingItem, which is
            // registered further down. The order of these calls is irrelevant as long as all of
            // them complete before the first creation.
            UIObjectFactory.SetPackageItemExtension(UI_GlodCupRankingView.URL, typeof(UI_GlodCupRankingView));
            UIObjectFactory.SetPackageItemExtension(UI_glodCupthirtyTwoButton.URL, typeof(UI_glodCupthirtyTwoButton));
            UIObjectFactory.SetPackageItemExtension(UI_glodAwardShowButton.URL, typeof(UI_glodAwardShowButton));
            UIObjectFactory.SetPackageItemExtension(UI_tiredToChargeAwardButton.URL, typeof(UI_tiredToChargeAwardButton));
            UIObjectFactory.SetPackageItemExtension(UI_awardView.URL, typeof(UI_awardView));
            UIObjectFactory.SetPackageItemExtension(UI_schedulePandectButton.URL, typeof(UI_schedulePandectButton));
            UIObjectFactory.SetPackageItemExtension(UI_scheduleItem.URL, typeof(UI_scheduleItem));
            UIObjectFactory.SetPackageItemExtension(UI_integralRankingItem.URL, typeof(UI_integralRankingItem));
            UIObjectFactory.SetPackageItemExtension("ui://qfwrcxi9ru6a2f", typeof(UI_warCommuniqueItem));
            UIObjectFactory.SetPackageItemExtension(UI_champoinItem.URL, typeof(UI_champoinItem));
            UIObjectFactory.SetPackageItemExtension(UI_champoinFourItem.URL, typeof(UI_champoinFourItem));
            UIObjectFactory.SetPackageItemExtension(UI_champoinTwoItem.URL, typeof(UI_champoinTwoItem));
            UIObjectFactory.SetPackageItemExtension(UI_champoinThreeItem.URL, typeof(UI_champoinThreeItem));
            UIObjectFactory.SetPackageItemExtension(UI_champoinModelDataItem.URL, typeof(UI_champoinModelDataItem));
            // UI_voteItem casts a child to UI_voteProgress, so both entries are needed for a vote
            // item to construct.
            UIObjectFactory.SetPackageItemExtension(UI_voteItem.URL, typeof(UI_voteItem));
            UIObjectFactory.SetPackageItemExtension(UI_voteProgress.URL, typeof(UI_voteProgress));
            UIObjectFactory.SetPackageItemExtension(UI_GlodCupTeamAgreetipsWindow.URL, typeof(UI_GlodCupTeamAgreetipsWindow));
            UIObjectFactory.SetPackageItemExtension(UI_GlodCupTeamAgreeItem.URL, typeof(UI_GlodCupTeamAgreeItem));
            UIObjectFactory.SetPackageItemExtension(UI_GlodCupVoteView.URL, typeof(UI_GlodCupVoteView));
            UIObjectFactory.SetPackageItemExtension(UI_GlodCupForecastView.URL, typeof(UI_GlodCupForecastView));
            UIObjectFactory.SetPackageItemExtension(UI_GlodCupAwardShowView.URL, typeof(UI_GlodCupAwardShowView));
            UIObjectFactory.SetPackageItemExtension(UI_GlodCupGameHistoryChampionView.URL, typeof(UI_GlodCupGameHistoryChampionView));
            UIObjectFactory.SetPackageItemExtension(UI_GlodCupApplyView.URL, typeof(UI_GlodCupApplyView));
            UIObjectFactory.SetPackageItemExtension(UI_theBraveCopyRankingItem.URL, typeof(UI_theBraveCopyRankingItem));
            // UI_QuarterlyGameEventsWindow casts children to UI_MyScorecard,
            // UI_integralRankingItem and five view classes, and every one of those is registered
            // in this method.
            UIObjectFactory.SetPackageItemExtension(UI_QuarterlyGameEventsWindow.URL, typeof(UI_QuarterlyGameEventsWindow));
            UIObjectFactory.SetPackageItemExtension(UI_MyScorecard.URL, typeof(UI_MyScorecard));
            UIObjectFactory.SetPackageItemExtension(UI_SchedulePandectView.URL, typeof(UI_SchedulePandectView));
            // UI_QuarterlyGameIntegralWindow and UI_QuarterlyGameMatchWindow each cast a child to
            // their view class, so the two view entries registered next are required for those
            // windows.
            UIObjectFactory.SetPackageItemExtension(UI_QuarterlyGameIntegralWindow.URL, typeof(UI_QuarterlyGameIntegralWindow));
            UIObjectFactory.SetPackageItemExtension(UI_QuarterlyGameIntegralView.URL, typeof(UI_QuarterlyGameIntegralView));
            UIObjectFactory.SetPackageItemExtension(UI_QuarterlyGameMatchView.URL, typeof(UI_QuarterlyGameMatchView));
            UIObjectFactory.SetPackageItemExtension(UI_QuarterlyGameMatchWindow.URL, typeof(UI_QuarterlyGameMatchWindow));
            UIObjectFactory.SetPackageItemExtension(UI_QuarterlyGameBattleCloseView.URL, typeof(UI_QuarterlyGameBattleCloseView));
            // The same dependency applies here: the window casts a child to
            // UI_QuarterlyGameBattleCloseView, registered just before it.
            UIObjectFactory.SetPackageItemExtension(UI_QuarterlyGameBattleCloseWindow.URL, typeof(UI_QuarterlyGameBattleCloseWindow));
            UIObjectFactory.SetPackageItemExtension(UI_QuarterlyGameMyRecordView.URL, typeof(UI_QuarterlyGameMyRecordView));
            UIObjectFactory.SetPackageItemExtension(UI_QuarterlyGameScheduleView.URL, typeof(UI_QuarterlyGameScheduleView));
            UIObjectFactory.SetPackageItemExtension(UI_QuarterlyGameAwardView.URL, typeof(UI_QuarterlyGameAwardView));
            UIObjectFactory.SetPackageItemExtension(UI_QuarterlyGameHistoryChampionView.URL, typeof(UI_QuarterlyGameHistoryChampionView));
        }

    }
}
