/*
 * Holds fixed game settings as static readonly fields grouped by feature. These include JSON text
 * in strings, single ints, one- and two-dimensional int arrays, and dictionaries from int keys to
 * ints or color strings. There are no methods or instance fields, so callers read the fields
 * straight off the class, and the static initialisers run once before first use. Readonly stops a
 * field being reassigned, but array elements and dictionary entries can still change at run time,
 * and every reader then sees the change.
 */
using System.Collections.Generic;

namespace ILGame
{
	/// <summary>
	/// Global control values. Fixed constants like ConfigMiscellaneousVO: the table's rows are not
	/// read into them, so changing a value needs a rebuild.
	/// </summary>
	public class ConfigAllControlVO : ConfigVOBase
	{
		// Birth and role creation
		public static readonly string birth_pos = "[{\"mapid\":1006,\"x\":20,\"y\":20,\"pet\":2001,\"name\":10101,\"describe\":10111,\"recommend\":0},{\"mapid\":2006,\"x\":20,\"y\":20,\"pet\":2002,\"name\":10102,\"describe\":10112,\"recommend\":0},{\"mapid\":3006,\"x\":20,\"y\":20,\"pet\":2003,\"name\":10103,\"describe\":10113,\"recommend\":0},{\"mapid\":4006,\"x\":20,\"y\":20,\"pet\":2004,\"name\":10104,\"describe\":10114,\"recommend\":0}]";
		/// <summary>
		/// This string and birth_pos hold JSON text that callers parse themselves. player_models is
		/// an object keyed by player1 and player2, each with params, a career of 0 or 1 and four
		/// color values. birth_pos is an array of four objects whose mapid values are exactly the
		/// keys of EquipPathfinding.
		/// </summary>
		public static readonly string player_models = "{\"player1\":{\"params\":{\"x\":0,\"y\":0,\"z\":0,\"scale\":100,\"dir\":180},\"career\":0,\"color\":[100160,100161,100162,100163]},\"player2\":{\"params\":{\"x\":0,\"y\":0,\"z\":0,\"scale\":100,\"dir\":180},\"career\":1,\"color\":[100170,100171,100172,100173]}}";
		public static readonly int birth_pot = 20;
		public static readonly int birth_natural = 10;
		/// <summary>
		/// This is a two-dimensional array of one row and two columns. Read it as RoleReset[0, 0]
		/// and RoleReset[0, 1]; GetLength(0) gives the row count, 1.
		/// </summary>
		public static readonly int[,] RoleReset = { { 401001, 1 } };
		public static readonly int FreeReset = 0;
		public static readonly int FreeResetLevel = 40;
		/// <summary>
		/// Empty, so every lookup misses: TryGetValue returns false and the indexer throws
		/// KeyNotFoundException. Optionalgift behaves the same.
		/// </summary>
		public static readonly Dictionary<int, int> ResetNpc = new Dictionary<int, int>();
		/// <summary>
		/// All four keys map to the same value.
		/// </summary>
		public static readonly Dictionary<int, int> EquipPathfinding = new Dictionary<int, int> { { 1006, 200107 }, { 2006, 200107 }, { 3006, 200107 }, { 4006, 200107 } };
		public static readonly int OpenAutoAddPoint = 30;
		/// <summary>
		/// Two-element arrays such as this are read by position, [0] then [1]. One-element arrays
		/// such as changeNameId still need index [0].
		/// </summary>
		public static readonly int[] addCharm = { 401002, 1 };
		public static readonly int[] characterprop = { 401003, 1 };
		public static readonly int[] commentAppear = { 0, 30 };
		public static readonly int[] changeNameId = { 401004 };
		public static readonly int[] changeRoleId = { 401104 };
		public static readonly int[] changefamilyNameId = { 401114 };

		// Bag, warehouse and pet storage
		public static readonly int[,] BuyGrid = { { 401007, 1 } };
		/// <summary>
		/// Three rows of two columns; the first column is the same in every row and the second
		/// rises 10, 20, 30. capacityexpandWarehouse holds the same numbers in a separate array, so
		/// changing one leaves the other as it is.
		/// </summary>
		public static readonly int[,] packageExtendCost = { { 400801, 10 }, { 400801, 20 }, { 400801, 30 } };
		public static readonly int[,] capacityexpandWarehouse = { { 400801, 10 }, { 400801, 20 }, { 400801, 30 } };
		public static readonly int packgaeHouseItemId = 401124;
		public static readonly int[] canNotPutWare = { 401009 };
		public static readonly int[,] bloodPools = { { 1, 401010, 401034 }, { 2, 401064, 401074 } };  // type (1 hp, 2 mp), then its items
		public static readonly int quick_fight_cost_item = 401013;
		public static readonly int getPet = 5;
		public static readonly int getPetMax = 10;
		/// <summary>
		/// getPetItemId and petHouseListItemId both hold 400801, the same value as the first column
		/// of the cost tables in this group.
		/// </summary>
		public static readonly int getPetItemId = 400801;
		/// <summary>
		/// Five rows whose second column goes from 10 to 50 in steps of 10; capacityexpandPet
		/// repeats the same rows in its own array.
		/// </summary>
		public static readonly int[,] petListExtendCost = { { 400801, 10 }, { 400801, 20 }, { 400801, 30 }, { 400801, 40 }, { 400801, 50 } };
		public static readonly int capacityPet = 5;
		public static readonly int capacityPetMax = 10;
		public static readonly int petHouseListItemId = 400801;
		public static readonly int[,] capacityexpandPet = { { 400801, 10 }, { 400801, 20 }, { 400801, 30 }, { 400801, 40 }, { 400801, 50 } };

		// Pets
		public static readonly int petSkillList = 8;
		public static readonly int[] petExpItemSort = { 401014, 401134 };
		public static readonly int petExpItemFastBuy = 401014;
		public static readonly int[] addPetLoyal = { 401016, 1 };
		public static readonly int[] PetAura = { 0, 0, 0 };
		public static readonly int[,] petUpgradeRatio = { { 10, 0 }, { 20, 0 }, { 30, 0 } };
		public static readonly int[,] GiftedPearlAdd = { { 1, 0 }, { 2, 0 } };
		public static readonly int[] GiftedPearlLimit = { 401017, 10 };
		public static readonly int PetTransRecommendLv = 60;
		/// <summary>
		/// Empty arrays such as this one have Length 0, so a loop over them does nothing and index
		/// [0] throws IndexOutOfRangeException. The same holds for monthCardLevel, HomeWar,
		/// RandomWar1 and SpecialEvents.
		/// </summary>
		public static readonly int[] RestPet = { };
		/// <summary>
		/// Six entries: index 0 holds 0, and indexes 1 to 5 line up with the keys 1 to 5 of
		/// petQuality.
		/// </summary>
		public static readonly int[] QualificationName = { 0, 10131, 10132, 10133, 10134, 10135 };
		/// <summary>
		/// Values are six-digit hex RGB color strings with a leading #. DealColorNumber holds the
		/// same five pairs in a separate dictionary.
		/// </summary>
		public static readonly Dictionary<int, string> petQuality = new Dictionary<int, string> { { 1, "#FFFFFF" }, { 2, "#00FF00" }, { 3, "#0099FF" }, { 4, "#CC00FF" }, { 5, "#FF9900" } };
		public static readonly int[] PetTestBorrow = { 1, 2 };
		public static readonly int[] PetTestSelfBorrow = { 3, 4 };
		public static readonly int PetTestWarPlace = 1;
		public static readonly int PetDispatchEar = 8;
		/// <summary>
		/// Maps each key from 1 to 5 to itself, so a lookup returns its own key.
		/// </summary>
		public static readonly Dictionary<int, int> PetDispatchQualityEar = new Dictionary<int, int> { { 1, 1 }, { 2, 2 }, { 3, 3 }, { 4, 4 }, { 5, 5 } };
		/// <summary>
		/// Rows of three columns, read as [row, 0], [row, 1] and [row, 2]; this table has a single
		/// row.
		/// </summary>
		public static readonly int[,] PetDispatchReward = { { 401018, 1, 0 } };
		public static readonly int[,] PetDispatchVIPSeatFront = { { 0, 0 } };
		public static readonly int[] activityPetCostOne = { 401019, 1 };
		public static readonly int[] activityPetCostTen = { 401019, 10 };
		public static readonly int[] partner = { 401020, 1 };
		public static readonly int[] petFirstRechargeLevel = { 1 };
		public static readonly int[] equipFirstRechargeLevel = { 1 };

		// Equipment and gems
		public static readonly int[] EquipmentBaseAttr = { 1, 2, 3, 4, 5 };
		public static readonly int[] EquipmentResistAttr = { 6, 7, 8, 9 };
		public static readonly int[] EquipmentAcquisition = { 10001 };
		public static readonly int[] EquipPlayAroundKeyOne = { 401021, 1 };
		public static readonly int[] EquipPlayAroundKeyTen = { 401021, 10 };
		public static readonly int[] EquipRotatePrize = { 100, 401144 };
		public static readonly int[] ThreeGemstone = { 401154, 401024, 401164 };
		public static readonly int[,] GemstoneDisassembly = { { 400801, 1 } };
		public static readonly int[] Gemstone10 = { 401184, 10 };
		public static readonly int mythologyEquipCost = 401027;
		public static readonly int[] mythologyEquipOne = { 401028, 1 };
		public static readonly int[] mythologyEquipTen = { 401028, 10 };
		public static readonly int mythologyEquipDrawDayNum = 10;
		/// <summary>
		/// Rows of three whose first two columns run 0 to 50 and 51 to 100. Read as inclusive
		/// bounds, the rows cover 0 through 100 with no overlap and no gap.
		/// mythologyEquipInheritCost has the same shape, with 0 to 10 and 11 to 20.
		/// </summary>
		public static readonly int[,] mythologyEquipColor = { { 0, 50, 1 }, { 51, 100, 2 } };
		public static readonly int mythologyEquipRankUpNum = 10;
		public static readonly int mythologyEquipGrowItem = 401029;
		public static readonly int mythologyEquipGrowItemNum1 = 1;
		public static readonly int mythologyEquipGrowItemNum2 = 2;
		public static readonly int[,] mythologyEquipInheritCost = { { 0, 10, 100 }, { 11, 20, 200 } };

		// Cultivation
		public static readonly Dictionary<int, int> Cultivationexe = new Dictionary<int, int> { { 401030, 100 }, { 401194, 500 }, { 401094, 1000 } };
		public static readonly int CultivationLevelupEXE = 100;
		/// <summary>
		/// The first column holds the same three values as the keys of Cultivationexe, so a value
		/// found in one can be looked up in the other.
		/// </summary>
		public static readonly int[,] CultivationexeDaoju = { { 401030, 1, 0 }, { 401194, 1, 0 }, { 401094, 1, 0 } };

		// Lotteries and draws
		public static readonly int[,] lotteryOne = { { 170034, 5, 0 } };
		public static readonly int[,] lotteryTwo = { { 170024, 3, 0 } };
		public static readonly int[,] lotteryThree = { { 170014, 2, 0 } };
		/// <summary>
		/// The lottery2 tables repeat lotteryOne, lotteryTwo and lotteryThree row for row, but each
		/// is a separate array.
		/// </summary>
		public static readonly int[,] lottery2One = { { 170034, 5, 0 } };
		public static readonly int[,] lottery2Two = { { 170024, 3, 0 } };
		public static readonly int[,] lottery2Three = { { 170014, 2, 0 } };
		public static readonly int[] laiji1 = { 401214, 1 };
		public static readonly int[] laiji10 = { 401214, 10 };
		public static readonly int LaiJiCardWarehouse = 100;
		public static readonly int[] PlayAroundKeyOne = { 401224, 1 };
		public static readonly int[] PlayAroundKeyTen = { 401224, 10 };
		public static readonly int[] RotatePrize = { 100, 401037 };
		public static readonly int[] DragonBoatFestivalOne = { 401038, 1 };
		public static readonly int[] DragonBoatFestivalTen = { 401038, 10 };
		public static readonly int[] ConfigQixiDraw1 = { 401039, 1 };
		public static readonly int[] ConfigQixiDraw10 = { 401039, 10 };
		public static readonly int[] ConfigQixiPetModel = { 1, 2 };
		public static readonly Dictionary<int, int> ConfigQixiTaskPayReward = new Dictionary<int, int> { { 400011, 1 } };

		// Trade, auction and charges
		public static readonly int[] transaction_limit = { 1, 1000000 };
		public static readonly int[] servicecharge_item = { 400801, 1 };
		public static readonly int[] servicecharge_pet = { 400801, 1 };
		public static readonly int treasurehouse_servicecharge = 1;
		public static readonly Dictionary<int, string> DealColorNumber = new Dictionary<int, string> { { 1, "#FFFFFF" }, { 2, "#00FF00" }, { 3, "#0099FF" }, { 4, "#CC00FF" }, { 5, "#FF9900" } };
		public static readonly int FamilyAuctionBonus = 10;
		public static readonly Dictionary<int, int> Optionalgift = new Dictionary<int, int>();
		public static readonly int[] monthCardLevel = { };
		public static readonly int exclusiveFirstChargeOpen = 10;
		public static readonly int[] WorldCharCostSton = { 400801, 1 };

		// Families, forts and wars
		public static readonly int[] SetFamilyCost = { 400401, 100 };
		public static readonly int[,] assignment = { { 401084, 1 } };
		public static readonly int[,] FamilyBOSSParticipationAward = { { 401040, 1, 0 } };
		public static readonly int[,] ShuiGuoBOSSReward = { { 401040, 1, 0 } };
		public static readonly int FortLevelopen = 30;
		public static readonly int[,] FortOneKeyExpend = { { 1, 1, 10 } };
		public static readonly int FortOneKeyDamping = 10;
		public static readonly int FortRecover = 10;
		public static readonly int FortResurgence = 10;
		public static readonly int[] FullWarItem = { 401054 };
		public static readonly Dictionary<int, int> FullWarUpLimit = new Dictionary<int, int> { { 401054, -1 } };
		/// <summary>
		/// FullWarUpLimit and this dictionary are both keyed by the single value in FullWarItem.
		/// </summary>
		public static readonly Dictionary<int, int> FullWarintegral = new Dictionary<int, int> { { 401054, 10 } };
		public static readonly int[] HomeWar = { };
		public static readonly int[] RandomWar1 = { };
		public static readonly int GoldWarSetUpTime = 20;
		public static readonly int QuarterSetUpTime = 20;
		public static readonly int GoldCupVoteOverTime = 20;

		// Levels that open features
		public static readonly int BraveRealmLevelopen = 30;
		public static readonly int ElfBattleLevel = 30;
		public static readonly int QuestionLevelopen = 20;
		public static readonly int SocialOpenLevel = 10;
		public static readonly int abandonLv = 10;

		// Tasks, events and guide
		public static readonly int[] SpecialEvents = { };
		public static readonly int guideElf_interval = 300;
		public static readonly int guideElf_paintedEggshell = 0;

		// Contacts and community
		public static readonly string[] SuperVipContact1 = { "", "" };
		public static readonly string[] SuperVipContact2 = { "", "" };
		public static readonly string CommunityJumpLink1 = "";
		public static readonly string CommunityJumpLink2 = "";
		public static readonly int[,] CommunityReward1 = { { 401042, 1, 0 } };
		public static readonly int[,] CommunityReward2 = { { 401042, 1, 0 } };
		/// <summary>
		/// The reward tables in this group all hold the same single row of three values, each in
		/// its own array.
		/// </summary>
		public static readonly int[,] tiktokCloudGameDeskReward = { { 401042, 1, 0 } };
		public static readonly int[,] tiktokCloudGameSidebarReward = { { 401042, 1, 0 } };
	}
}
