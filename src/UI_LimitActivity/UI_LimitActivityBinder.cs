/*
 * Maps each component's package URL to its C# class through FairyGUI's UIObjectFactory. When the
 * package then builds one of these items, whether on its own or as a child inside another
 * component, it creates the registered class and runs that class's ConstructFromXML to fill its
 * typed fields. BindAll does every registration in one pass and keeps no state of its own; the
 * mappings live inside the factory. It has to run before any of these components is created,
 * because the views' CreateInstance casts and their child-field casts depend on the registered
 * types.
 */
namespace UI_LimitActivity
{
	/// <summary>
	/// Static holder whose only member is BindAll; nothing in the shown code creates an instance of
	/// it.
	/// </summary>
	public class UI_LimitActivityBinder
	{
		/// <summary>
		/// Each call pairs a class's URL constant with typeof that same class. If a line paired one
		/// class's URL with another class, the factory would build the wrong class for that layout,
		/// and the typed casts in its ConstructFromXML would fail when the component is created.
		/// </summary>
		public static void BindAll()
		{
			// Nothing is created inside this method, so the order of the lines does not matter.
			// What matters is that the full set is registered before the first
			// UIPackage.CreateObject call for any of these items.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityQuotaGiftView.URL, typeof(UI_LimitActivityQuotaGiftView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_quotaGiftButton.URL, typeof(UI_quotaGiftButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LotteryRewards1.URL, typeof(UI_LotteryRewards1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_GiftItemListWindow.URL, typeof(UI_GiftItemListWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityItemBuyListWindow.URL, typeof(UI_LimitActivityItemBuyListWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CntBuyItem.URL, typeof(UI_CntBuyItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CntGetRewardItem.URL, typeof(UI_CntGetRewardItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityPetDispatchView.URL, typeof(UI_LimitActivityPetDispatchView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_PetDisPatchBtn.URL, typeof(UI_PetDisPatchBtn));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_QiXiMysteryBoxPopWindow.URL, typeof(UI_QiXiMysteryBoxPopWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityJuneLotteryView.URL, typeof(UI_LimitActivityJuneLotteryView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_scheduleButton1.URL, typeof(UI_scheduleButton1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LotteryBox1.URL, typeof(UI_LotteryBox1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LotteryBox2.URL, typeof(UI_LotteryBox2));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_petRewardItem.URL, typeof(UI_petRewardItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_PetHandUpWindow.URL, typeof(UI_PetHandUpWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_petHandUpBtn.URL, typeof(UI_petHandUpBtn));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityGuoQingReviewTroopsView.URL, typeof(UI_LimitActivityGuoQingReviewTroopsView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityGuoQingLotteryView.URL, typeof(UI_LimitActivityGuoQingLotteryView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LotteryBox3.URL, typeof(UI_LotteryBox3));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_scheduleButton2.URL, typeof(UI_scheduleButton2));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_guoqingLotteryBoxItem.URL, typeof(UI_guoqingLotteryBoxItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_GuoQingMaNianCompoundWindow.URL, typeof(UI_GuoQingMaNianCompoundWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_guoqingMaNianMaterItem.URL, typeof(UI_guoqingMaNianMaterItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_GuoQingSelectMaNianWindow.URL, typeof(UI_GuoQingSelectMaNianWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_GuoQingSubmitItem.URL, typeof(UI_GuoQingSubmitItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LotteryRewards.URL, typeof(UI_LotteryRewards));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ContinuousRechargeView.URL, typeof(UI_ContinuousRechargeView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_gemDrawChatItem.URL, typeof(UI_gemDrawChatItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitWelfareLimitRegisterView.URL, typeof(UI_LimitWelfareLimitRegisterView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_signInAwardItem.URL, typeof(UI_signInAwardItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_RechargeDaysReward.URL, typeof(UI_RechargeDaysReward));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_RechargeReward.URL, typeof(UI_RechargeReward));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_lotteryBottleButton1.URL, typeof(UI_lotteryBottleButton1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LotteryBox4.URL, typeof(UI_LotteryBox4));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_lotteryBottleButton.URL, typeof(UI_lotteryBottleButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_waterEffectShade.URL, typeof(UI_waterEffectShade));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_tagButton.URL, typeof(UI_tagButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityJuneLotteryWorldBossLimitView.URL, typeof(UI_LimitActivityJuneLotteryWorldBossLimitView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityLotteryTwoView.URL, typeof(UI_LimitActivityLotteryTwoView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_ItemBubble.URL, typeof(UI_ItemBubble));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityQiXiChallengeView.URL, typeof(UI_LimitActivityQiXiChallengeView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_qixiChallengeTaskItem.URL, typeof(UI_qixiChallengeTaskItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityQiXiExchangeView.URL, typeof(UI_LimitActivityQiXiExchangeView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_qixiExchangeShopItem.URL, typeof(UI_qixiExchangeShopItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityQiXiMysteryBoxView.URL, typeof(UI_LimitActivityQiXiMysteryBoxView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_qixiBoxItem.URL, typeof(UI_qixiBoxItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_qixiBoxBuyItem.URL, typeof(UI_qixiBoxBuyItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_qixischeduleButton.URL, typeof(UI_qixischeduleButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_seasonWarMakesTaskButton.URL, typeof(UI_seasonWarMakesTaskButton));
			// The view's ConstructFromXML casts child 0 to UI_chunjieBg, children 19 and 20 to
			// UI_chunJieDrawEggButton, child 21 to UI_chunjiescheduleButton and children 28 to 71
			// to UI_xinchunLightButton. Each of those casts works only because of the matching
			// registration a few lines below, so the view depends on five lines here, not just
			// this one.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityChunJieEggView.URL, typeof(UI_LimitActivityChunJieEggView));
			// Both the single and the tenfold draw button fields of the egg view are cast to this
			// one class, so this single line serves children 19 and 20.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_chunJieDrawEggButton.URL, typeof(UI_chunJieDrawEggButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_chunjiescheduleButton.URL, typeof(UI_chunjiescheduleButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LotteryBox5.URL, typeof(UI_LotteryBox5));
			// Without this line, child 0 of the egg view would be built as a plain component. The
			// cast in UI_LimitActivityChunJieEggView.ConstructFromXML would then throw
			// InvalidCastException, and the whole view would fail to build.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_chunjieBg.URL, typeof(UI_chunjieBg));
			// One registration serves all 44 light fields of the egg view, because each of them is
			// cast to this same class. Dropping it would break the view at its first light, child
			// 28.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_xinchunLightButton.URL, typeof(UI_xinchunLightButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityJuneLotteryWorldBossView.URL, typeof(UI_LimitActivityJuneLotteryWorldBossView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_gemTipsItem.URL, typeof(UI_gemTipsItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityWindow.URL, typeof(UI_LimitActivityWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityLuckyBagTwoView.URL, typeof(UI_LimitActivityLuckyBagTwoView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LuckBagItemTwo.URL, typeof(UI_LuckBagItemTwo));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityGuoQingChallengeView.URL, typeof(UI_LimitActivityGuoQingChallengeView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityGuoQingExchangeView.URL, typeof(UI_LimitActivityGuoQingExchangeView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityTiredToChargeView.URL, typeof(UI_LimitActivityTiredToChargeView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_tiredToChargeAwardButton.URL, typeof(UI_tiredToChargeAwardButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityJijiaView.URL, typeof(UI_LimitActivityJijiaView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_jijiaButton.URL, typeof(UI_jijiaButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_jinjiaBtn.URL, typeof(UI_jinjiaBtn));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_scheduleButton.URL, typeof(UI_scheduleButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_CaptureTheTreasureButSelectView.URL, typeof(UI_CaptureTheTreasureButSelectView));
			// The collection view's fields use only built-in FairyGUI types: a controller, a
			// loader, a list and text fields. The cast in its CreateInstance is therefore the only
			// thing that depends on this line.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityCollectionView.URL, typeof(UI_LimitActivityCollectionView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_collectionButton.URL, typeof(UI_collectionButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_cellItem.URL, typeof(UI_cellItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_gemDrawSch.URL, typeof(UI_gemDrawSch));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_gemDrawBoxButton.URL, typeof(UI_gemDrawBoxButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_GuoQingMaNianCompoundView.URL, typeof(UI_GuoQingMaNianCompoundView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_SelectedButton.URL, typeof(UI_SelectedButton));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_manianEffectShade.URL, typeof(UI_manianEffectShade));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_manianEffectShade1.URL, typeof(UI_manianEffectShade1));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_manianEffectShade2.URL, typeof(UI_manianEffectShade2));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityPrepareBattleView.URL, typeof(UI_LimitActivityPrepareBattleView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_SelectMaterialItem.URL, typeof(UI_SelectMaterialItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_rewardBtns.URL, typeof(UI_rewardBtns));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityGemDrawDrawView.URL, typeof(UI_LimitActivityGemDrawDrawView));
			// The shop window follows the same pattern. Its fields are built-in buttons, text
			// fields, an input, loaders and lists, so only the window's own type depends on this
			// binding.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityGemDrawDrawShopWindow.URL, typeof(UI_LimitActivityGemDrawDrawShopWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_gemShopItem.URL, typeof(UI_gemShopItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_PetDisPatchSelectWindow.URL, typeof(UI_PetDisPatchSelectWindow));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_petDisPatchSelectBtn.URL, typeof(UI_petDisPatchSelectBtn));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityLotteryCarnivalView.URL, typeof(UI_LimitActivityLotteryCarnivalView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityQuotaGiftNewView.URL, typeof(UI_LimitActivityQuotaGiftNewView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_PetSelectCom.URL, typeof(UI_PetSelectCom));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityLuckyBagView.URL, typeof(UI_LimitActivityLuckyBagView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LuckBagHugRewardBtn.URL, typeof(UI_LuckBagHugRewardBtn));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LuckBagItem.URL, typeof(UI_LuckBagItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityPetCultivateView.URL, typeof(UI_LimitActivityPetCultivateView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_petFightRankItem.URL, typeof(UI_petFightRankItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitActivityLotteryView.URL, typeof(UI_LimitActivityLotteryView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LotteryBox.URL, typeof(UI_LotteryBox));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LotteryItem.URL, typeof(UI_LotteryItem));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_LimitWelfareLimitRegisterTwoView.URL, typeof(UI_LimitWelfareLimitRegisterTwoView));
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_signInAwardTwoItem.URL, typeof(UI_signInAwardTwoItem));
			// This is the last registration. Any further component class that declares a URL and
			// casts its children needs its own line in this method; without it, the factory keeps
			// producing plain components for that URL and the class's casts fail.
			FairyGUI.UIObjectFactory.SetPackageItemExtension(UI_signInAwardThreeItem.URL, typeof(UI_signInAwardThreeItem));
		}
	}
}
