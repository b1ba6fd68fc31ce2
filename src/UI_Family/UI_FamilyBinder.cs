/*
 * Registers the UI_Family package's component classes with FairyGUI's UIObjectFactory, so objects
 * built from those package items come out as the matching C# types rather than as plain FairyGUI
 * components. BindAll pairs each class's URL constant with its Type and creates nothing itself.
 * The mapping is read later, when UIPackage.CreateObject or a parent component's construction
 * instantiates an item, so BindAll has to run before any of these windows or views is created. The
 * typed casts in each class's CreateInstance, and in parents' ConstructFromXML, depend on these
 * entries.
 */
using FairyGUI;

namespace UI_Family
{
	#region Binder
	/// <summary>
	/// Holds only the static BindAll method and keeps no state of its own; its only effect is the
	/// entries it writes into UIObjectFactory's extension table.
	/// </summary>
	public class UI_FamilyBinder
	{
		/// <summary>
		/// Call this before the first object from this package is created, since it changes only
		/// how later objects are built. Each call is keyed only by its own URL, so the order of the
		/// lines has no effect on the result. A class left out would still be created, but as its
		/// base FairyGUI type, and the explicit cast in its CreateInstance would then throw an
		/// InvalidCastException.
		/// </summary>
		public static void BindAll()
		{
			// The auction window is registered here and the auction view it embeds a few lines
			// below. The window's ConstructFromXML casts its child 2 to UI_FamilyBossAuctionView,
			// which works only because both entries exist by the time the window is built,
			// whatever their order in this list.
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossAuctionWindow.URL, typeof(UI_FamilyBossAuctionWindow));
			UIObjectFactory.SetPackageItemExtension(UI_CntBossAwardItem.URL, typeof(UI_CntBossAwardItem));
			UIObjectFactory.SetPackageItemExtension(UI_familyBossMaterItem.URL, typeof(UI_familyBossMaterItem));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyGuardView.URL, typeof(UI_FamilyGuardView));
			UIObjectFactory.SetPackageItemExtension(UI_guardPersonButton.URL, typeof(UI_guardPersonButton));
			UIObjectFactory.SetPackageItemExtension(UI_guardBeastButton.URL, typeof(UI_guardBeastButton));
			UIObjectFactory.SetPackageItemExtension(UI_guardAttriItem.URL, typeof(UI_guardAttriItem));
			UIObjectFactory.SetPackageItemExtension(UI_guardAttriProgressBar.URL, typeof(UI_guardAttriProgressBar));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyGuardParticularsView.URL, typeof(UI_FamilyGuardParticularsView));
			// UI_Mc_auction_guang here and UI_CntSpeek below are typed children that
			// UI_FamilyBossAuctionView fetches by index, at children 9 and 32. If either is
			// dropped, that view's ConstructFromXML fails on the cast, not just this item.
			UIObjectFactory.SetPackageItemExtension(UI_Mc_auction_guang.URL, typeof(UI_Mc_auction_guang));
			UIObjectFactory.SetPackageItemExtension(UI_CntSpeek.URL, typeof(UI_CntSpeek));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossAuctionView.URL, typeof(UI_FamilyBossAuctionView));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossAwardRandomView.URL, typeof(UI_FamilyBossAwardRandomView));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossNewView.URL, typeof(UI_FamilyBossNewView));
			UIObjectFactory.SetPackageItemExtension(UI_bossHistoryItem.URL, typeof(UI_bossHistoryItem));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossMessageNewView.URL, typeof(UI_FamilyBossMessageNewView));
			UIObjectFactory.SetPackageItemExtension(UI_famiylBossTitleItem.URL, typeof(UI_famiylBossTitleItem));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossNowBattleNewView.URL, typeof(UI_FamilyBossNowBattleNewView));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossNewOverWindow.URL, typeof(UI_FamilyBossNewOverWindow));
			UIObjectFactory.SetPackageItemExtension(UI_familybossDmageResultItem.URL, typeof(UI_familybossDmageResultItem));
			UIObjectFactory.SetPackageItemExtension(UI_LotteryBox.URL, typeof(UI_LotteryBox));
			UIObjectFactory.SetPackageItemExtension(UI_guardResourceButton.URL, typeof(UI_guardResourceButton));
			UIObjectFactory.SetPackageItemExtension(UI_SpectatorsWindow.URL, typeof(UI_SpectatorsWindow));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyPointsMatchView.URL, typeof(UI_FamilyPointsMatchView));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyRename.URL, typeof(UI_FamilyRename));
			UIObjectFactory.SetPackageItemExtension(UI_guardProgressBarAttri.URL, typeof(UI_guardProgressBarAttri));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyEntryManorWindow.URL, typeof(UI_FamilyEntryManorWindow));
			UIObjectFactory.SetPackageItemExtension(UI_manorEntryItemButton.URL, typeof(UI_manorEntryItemButton));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossTeamAgreetipsWindow.URL, typeof(UI_FamilyBossTeamAgreetipsWindow));
			UIObjectFactory.SetPackageItemExtension(UI_familyBossTeamAgreeItem.URL, typeof(UI_familyBossTeamAgreeItem));
			// UI_bossAuctionButton and UI_bossAuctionButton1 (further down) are separate types
			// with separate URLs, so registering one does not cover the other.
			UIObjectFactory.SetPackageItemExtension(UI_bossAuctionButton.URL, typeof(UI_bossAuctionButton));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBattleAwardView.URL, typeof(UI_FamilyBattleAwardView));
			UIObjectFactory.SetPackageItemExtension(UI_CheckInAwardItem.URL, typeof(UI_CheckInAwardItem));
			UIObjectFactory.SetPackageItemExtension(UI_familyGuardItemPublicFrame.URL, typeof(UI_familyGuardItemPublicFrame));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyGuardBreakWindow.URL, typeof(UI_FamilyGuardBreakWindow));
			UIObjectFactory.SetPackageItemExtension(UI_breakAttriItemPro.URL, typeof(UI_breakAttriItemPro));
			UIObjectFactory.SetPackageItemExtension(UI_breakAttriItem.URL, typeof(UI_breakAttriItem));
			// The person part buttons are numbered 1 to 8 but listed out of numeric order. That
			// changes nothing, because each registration stands alone under its own URL.
			UIObjectFactory.SetPackageItemExtension(UI_guardPeoplePartButton1.URL, typeof(UI_guardPeoplePartButton1));
			UIObjectFactory.SetPackageItemExtension(UI_guardPeoplePartButton2.URL, typeof(UI_guardPeoplePartButton2));
			UIObjectFactory.SetPackageItemExtension(UI_guardPeoplePartButton4.URL, typeof(UI_guardPeoplePartButton4));
			UIObjectFactory.SetPackageItemExtension(UI_guardPeoplePartButton6.URL, typeof(UI_guardPeoplePartButton6));
			UIObjectFactory.SetPackageItemExtension(UI_guardPeoplePartButton8.URL, typeof(UI_guardPeoplePartButton8));
			UIObjectFactory.SetPackageItemExtension(UI_guardPeoplePartButton3.URL, typeof(UI_guardPeoplePartButton3));
			UIObjectFactory.SetPackageItemExtension(UI_guardPeoplePartButton5.URL, typeof(UI_guardPeoplePartButton5));
			UIObjectFactory.SetPackageItemExtension(UI_guardPeoplePartButton7.URL, typeof(UI_guardPeoplePartButton7));
			// The pet part buttons follow the same scheme, 1 to 8, and each needs its own entry;
			// one shared base name does not register the others.
			UIObjectFactory.SetPackageItemExtension(UI_guardPetPartButton1.URL, typeof(UI_guardPetPartButton1));
			UIObjectFactory.SetPackageItemExtension(UI_guardPetPartButton2.URL, typeof(UI_guardPetPartButton2));
			UIObjectFactory.SetPackageItemExtension(UI_guardPetPartButton3.URL, typeof(UI_guardPetPartButton3));
			UIObjectFactory.SetPackageItemExtension(UI_guardPetPartButton4.URL, typeof(UI_guardPetPartButton4));
			UIObjectFactory.SetPackageItemExtension(UI_guardPetPartButton5.URL, typeof(UI_guardPetPartButton5));
			UIObjectFactory.SetPackageItemExtension(UI_guardPetPartButton6.URL, typeof(UI_guardPetPartButton6));
			UIObjectFactory.SetPackageItemExtension(UI_guardPetPartButton7.URL, typeof(UI_guardPetPartButton7));
			UIObjectFactory.SetPackageItemExtension(UI_guardPetPartButton8.URL, typeof(UI_guardPetPartButton8));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyGuardAttriSumUpWindow.URL, typeof(UI_FamilyGuardAttriSumUpWindow));
			UIObjectFactory.SetPackageItemExtension(UI_guardSumPro.URL, typeof(UI_guardSumPro));
			UIObjectFactory.SetPackageItemExtension(UI_guardSumupAttriPro.URL, typeof(UI_guardSumupAttriPro));
			UIObjectFactory.SetPackageItemExtension(UI_guardAttriSumUpItem.URL, typeof(UI_guardAttriSumUpItem));
			UIObjectFactory.SetPackageItemExtension(UI_guardAttriUpItem.URL, typeof(UI_guardAttriUpItem));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyInforMationView.URL, typeof(UI_FamilyInforMationView));
			UIObjectFactory.SetPackageItemExtension(UI_GuardianshipAndPurpose.URL, typeof(UI_GuardianshipAndPurpose));
			UIObjectFactory.SetPackageItemExtension(UI_InformationRanking.URL, typeof(UI_InformationRanking));
			UIObjectFactory.SetPackageItemExtension(UI_playingMethodItem.URL, typeof(UI_playingMethodItem));
			UIObjectFactory.SetPackageItemExtension(UI_applyForListItem.URL, typeof(UI_applyForListItem));
			UIObjectFactory.SetPackageItemExtension(UI_elvesButton.URL, typeof(UI_elvesButton));
			UIObjectFactory.SetPackageItemExtension(UI_HuntingItemButton.URL, typeof(UI_HuntingItemButton));
			UIObjectFactory.SetPackageItemExtension(UI_familyMallItem.URL, typeof(UI_familyMallItem));
			UIObjectFactory.SetPackageItemExtension(UI_clanWarsItem.URL, typeof(UI_clanWarsItem));
			UIObjectFactory.SetPackageItemExtension(UI_familyRankItem.URL, typeof(UI_familyRankItem));
			UIObjectFactory.SetPackageItemExtension(UI_familyrRemainingPlayerItem.URL, typeof(UI_familyrRemainingPlayerItem));
			UIObjectFactory.SetPackageItemExtension(UI_familyListItem.URL, typeof(UI_familyListItem));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyWindow.URL, typeof(UI_FamilyWindow));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyMallWindow.URL, typeof(UI_FamilyMallWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ImpeachmentPatriarchWindow.URL, typeof(UI_ImpeachmentPatriarchWindow));
			UIObjectFactory.SetPackageItemExtension(UI_ApplicationListView.URL, typeof(UI_ApplicationListView));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyStory.URL, typeof(UI_FamilyStory));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyElvesWindow.URL, typeof(UI_FamilyElvesWindow));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyHuntingOptionsView.URL, typeof(UI_FamilyHuntingOptionsView));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyQualificationBiddingWindow.URL, typeof(UI_FamilyQualificationBiddingWindow));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyWarWindow.URL, typeof(UI_FamilyWarWindow));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyPointsMatchWindow.URL, typeof(UI_FamilyPointsMatchWindow));
			UIObjectFactory.SetPackageItemExtension(UI_JoinTheFamilyWindow.URL, typeof(UI_JoinTheFamilyWindow));
			UIObjectFactory.SetPackageItemExtension(UI_CreateAFamilyView.URL, typeof(UI_CreateAFamilyView));
			UIObjectFactory.SetPackageItemExtension(UI_Information.URL, typeof(UI_Information));
			UIObjectFactory.SetPackageItemExtension(UI_tagButton.URL, typeof(UI_tagButton));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyApplyForJoinWindow.URL, typeof(UI_FamilyApplyForJoinWindow));
			UIObjectFactory.SetPackageItemExtension(UI_familyEventItem.URL, typeof(UI_familyEventItem));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyAppointPostWindow.URL, typeof(UI_FamilyAppointPostWindow));
			UIObjectFactory.SetPackageItemExtension(UI_postItem.URL, typeof(UI_postItem));
			UIObjectFactory.SetPackageItemExtension(UI_CntAuctionHead.URL, typeof(UI_CntAuctionHead));
			// UI_FamilyBossAwardWindow and UI_FamilyBossAwardRandomView (above) bind only standard
			// FairyGUI children, so each needs only its own entry here to be created as its class.
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossAwardWindow.URL, typeof(UI_FamilyBossAwardWindow));
			UIObjectFactory.SetPackageItemExtension(UI_BossAwardItem.URL, typeof(UI_BossAwardItem));
			UIObjectFactory.SetPackageItemExtension(UI_AwardPricePopupWindow.URL, typeof(UI_AwardPricePopupWindow));
			UIObjectFactory.SetPackageItemExtension(UI_CounterItem.URL, typeof(UI_CounterItem));
			UIObjectFactory.SetPackageItemExtension(UI_MarkAwardItem.URL, typeof(UI_MarkAwardItem));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossWindow.URL, typeof(UI_FamilyBossWindow));
			UIObjectFactory.SetPackageItemExtension(UI_BossDamRankCom.URL, typeof(UI_BossDamRankCom));
			// UI_FamilyBossBuffShopWindow likewise fetches only base-typed lists and buttons, so
			// only its own entry matters for its construction.
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossBuffShopWindow.URL, typeof(UI_FamilyBossBuffShopWindow));
			UIObjectFactory.SetPackageItemExtension(UI_BuffShopItem.URL, typeof(UI_BuffShopItem));
			UIObjectFactory.SetPackageItemExtension(UI_bossAuctionButton1.URL, typeof(UI_bossAuctionButton1));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyPetsRaiseView.URL, typeof(UI_FamilyPetsRaiseView));
			UIObjectFactory.SetPackageItemExtension(UI_CntPetRaiseAtrri.URL, typeof(UI_CntPetRaiseAtrri));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyPetsFeedWindow.URL, typeof(UI_FamilyPetsFeedWindow));
			UIObjectFactory.SetPackageItemExtension(UI_CntPetRaiseAtrri1.URL, typeof(UI_CntPetRaiseAtrri1));
			UIObjectFactory.SetPackageItemExtension(UI_familyPetsFeedItem.URL, typeof(UI_familyPetsFeedItem));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyPetsFeedDetailWindow.URL, typeof(UI_FamilyPetsFeedDetailWindow));
			UIObjectFactory.SetPackageItemExtension(UI_CntRecord.URL, typeof(UI_CntRecord));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyPetsTypeSelectWindow.URL, typeof(UI_FamilyPetsTypeSelectWindow));
			UIObjectFactory.SetPackageItemExtension(UI_petAtlasTreeNewItem.URL, typeof(UI_petAtlasTreeNewItem));
			UIObjectFactory.SetPackageItemExtension(UI_BtnSharedFeed.URL, typeof(UI_BtnSharedFeed));
			UIObjectFactory.SetPackageItemExtension(UI_CntAttriExtraItem.URL, typeof(UI_CntAttriExtraItem));
			UIObjectFactory.SetPackageItemExtension(UI_ButtonAdd.URL, typeof(UI_ButtonAdd));
			// UI_priceButton2 is the type UI_FamilyBossAuctionView casts children 22 and 23 to.
			// Without this entry, the auction view, and with it the auction window, cannot be
			// constructed.
			UIObjectFactory.SetPackageItemExtension(UI_priceButton2.URL, typeof(UI_priceButton2));
			UIObjectFactory.SetPackageItemExtension(UI_pointsMatchTipsButton.URL, typeof(UI_pointsMatchTipsButton));
			UIObjectFactory.SetPackageItemExtension(UI_MyAuctionRecordCom.URL, typeof(UI_MyAuctionRecordCom));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossRankRewardWindow.URL, typeof(UI_FamilyBossRankRewardWindow));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossRankRewardCom.URL, typeof(UI_FamilyBossRankRewardCom));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossServerDamRankWindow.URL, typeof(UI_FamilyBossServerDamRankWindow));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossServerDamRankCom.URL, typeof(UI_FamilyBossServerDamRankCom));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyAuctionWindow.URL, typeof(UI_FamilyAuctionWindow));
			UIObjectFactory.SetPackageItemExtension(UI_AuctionCom.URL, typeof(UI_AuctionCom));
			UIObjectFactory.SetPackageItemExtension(UI_MyAuctionuItem.URL, typeof(UI_MyAuctionuItem));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyAucitonItemWindow.URL, typeof(UI_FamilyAucitonItemWindow));
			UIObjectFactory.SetPackageItemExtension(UI_FamilyBossBattleTipsWindow.URL, typeof(UI_FamilyBossBattleTipsWindow));
			// UI_FamilyBossBattleTipsWindow casts its child 0 to UI_familyBossBattleTipsButton, so
			// this entry must exist before that window is built.
			UIObjectFactory.SetPackageItemExtension(UI_familyBossBattleTipsButton.URL, typeof(UI_familyBossBattleTipsButton));
			// A component added to the package needs its own line in this method. Otherwise its
			// CreateInstance cast fails in the way described above.
			UIObjectFactory.SetPackageItemExtension(UI_FamilyAwardShowWindow.URL, typeof(UI_FamilyAwardShowWindow));
		}
	}
	#endregion Binder

}
