/// <summary>
/// 绑定FGUI
/// </summary>
public class FGUIBindHelper
{
    /// <summary>
    /// Runs the BindAll of each FairyGUI package binder in turn. FairyGUI-generated binders
    /// register their generated component classes with UIObjectFactory, so this has to run before
    /// any component of these packages is created; an object created earlier is built as a plain
    /// base component and cannot be cast to its generated class.
    /// </summary>
    public static void BindAll()
    {
		// Every package whose components are used through their generated classes needs its binder
		// called here; a package left off still loads, but its components are not created as their
		// generated classes.
		UI_Public.UI_PublicBinder.BindAll();
		UI_Common.UI_CommonBinder.BindAll();
		UI_LanguageResources.UI_LanguageResourcesBinder.BindAll();
		UI_Login.UI_LoginBinder.BindAll();
		UI_CreateRole.UI_CreateRoleBinder.BindAll();
		UI_MainCity.UI_MainCityBinder.BindAll();
		UI_RoleAttributes.UI_RoleAttributesBinder.BindAll();
		UI_Battle.UI_BattleBinder.BindAll();
		UI_Pet.UI_PetBinder.BindAll();
		UI_Smithing.UI_SmithingBinder.BindAll();
		UI_Stall.UI_StallBinder.BindAll();
		UI_Ranking.UI_RankingBinder.BindAll();
		UI_Family.UI_FamilyBinder.BindAll();
		UI_TreasureCourt.UI_TreasureCourtBinder.BindAll();
		UI_MonthlyCard.UI_MonthlyCardBinder.BindAll();
		UI_DailyActivities.UI_DailyActivitiesBinder.BindAll();
		UI_Welfare.UI_WelfareBinder.BindAll();
		UI_LimitActivity.UI_LimitActivityBinder.BindAll();
		UI_QuarterlyGameEvents.UI_QuarterlyGameEventsBinder.BindAll();
		UI_Bag.UI_BagBinder.BindAll();
		UI_StoreHouse.UI_StoreHouseBinder.BindAll();
		UI_Partner.UI_PartnerBinder.BindAll();
		UI_SystemSetting.UI_SystemSettingBinder.BindAll();
		UI_Task.UI_TaskBinder.BindAll();
		UI_Team.UI_TeamBinder.BindAll();
		UI_WorldMap.UI_WorldMapBinder.BindAll();
		UI_Shop.UI_ShopBinder.BindAll();
		UI_Popup.UI_PopupBinder.BindAll();
		UI_Market.UI_MarketBinder.BindAll();
		UI_Chat.UI_ChatBinder.BindAll();
		UI_Answer.UI_AnswerBinder.BindAll();
		UI_LuckCard.UI_LuckCardBinder.BindAll();
		UI_Dungeon.UI_DungeonBinder.BindAll();
		UI_Arena.UI_ArenaBinder.BindAll();
		UI_DigTreasure.UI_DigTreasureBinder.BindAll();
		UI_NoviceDictionary.UI_NoviceDictionaryBinder.BindAll();
		UI_Recharge.UI_RechargeBinder.BindAll();
		UI_Trade.UI_TradeBinder.BindAll();
		UI_VIP.UI_VIPBinder.BindAll();
		UI_LimitTimeGift.UI_LimitTimeGiftBinder.BindAll();
		UI_Activitys.UI_ActivitysBinder.BindAll();
		UI_Entertainment.UI_EntertainmentBinder.BindAll();
		UI_PreferentialActivity.UI_PreferentialActivityBinder.BindAll();
		UI_DragonTideActivity.UI_DragonTideActivityBinder.BindAll();
		UI_Guide.UI_GuideBinder.BindAll();
		UI_LuckLottery.UI_LuckLotteryBinder.BindAll();
		UI_EmiratesSupremacy.UI_EmiratesSupremacyBinder.BindAll();
		UI_ChiefFight.UI_ChiefFightBinder.BindAll();
		UI_CollectionShop.UI_CollectionShopBinder.BindAll();
		UI_WatchBattleList.UI_WatchBattleListBinder.BindAll();
		UI_PetExchange.UI_PetExchangeBinder.BindAll();
		UI_ImpactFort.UI_ImpactFortBinder.BindAll();
		UI_BattleRecord.UI_BattleRecordBinder.BindAll();

		// Each binder sits in its package namespace as UI_<Package>.UI_<Package>Binder; a new
		// package follows the same pattern and is added as one more call.
		UI_AnniversaryReacll.UI_AnniversaryReacllBinder.BindAll();
		UI_BrawlPK.UI_BrawlPKBinder.BindAll();
		UI_Community.UI_CommunityBinder.BindAll();
		UI_Privilege.UI_PrivilegeBinder.BindAll();
		UI_SoulBattle.UI_SoulBattleBinder.BindAll();
		UI_ThrillWars.UI_ThrillWarsBinder.BindAll();
		UI_OutOfPrintFirstRecharge.UI_OutOfPrintFirstRechargeBinder.BindAll();
		UI_MysteryMerchant.UI_MysteryMerchantBinder.BindAll();
		UI_Equip.UI_EquipBinder.BindAll();
		UI_Dialog.UI_DialogBinder.BindAll();
		UI_Auction.UI_AuctionBinder.BindAll();
		UI_WarMakes.UI_WarMakesBinder.BindAll();
		UI_WorldBoss.UI_WorldBossBinder.BindAll();
		UI_ExclusiveVip.UI_ExclusiveVipBinder.BindAll();
		// The GM package is bound unconditionally, like every other package here, so its component
		// classes are registered whenever this method runs.
		UI_GM.UI_GMBinder.BindAll();
		UI_Collectors.UI_CollectorsBinder.BindAll();
		// This is the last call in the list; BindAll returns only after every binder above has
		// run, in the written order.
		UI_LimitedTimeGiftNew.UI_LimitedTimeGiftNewBinder.BindAll();
	}
}
