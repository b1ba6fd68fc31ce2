/*
 * Holds fixed exchange settings as static readonly arrays rather than reading them from a stream.
 * Two-dimensional tables are rows of pairs, with a key or item id in column 0 and its value in
 * column 1. One-dimensional arrays mostly hold a single value at index 0. readonly fixes only the
 * array references, so their elements can still be assigned at run time.
 */
namespace ILGame
{
    /// <summary>
    /// The general period tables are keyed 1 to 5. The pet tables reuse keys 4 and 5 with the same
    /// values as the general tables. The equipment tables are keyed 1 and 2 but carry the values
    /// the general tables give keys 4 and 5, so a lookup must pick the right table before matching
    /// column 0. ListingText has four entries and PetQualifications two, so those arrays are not
    /// single values.
    /// </summary>
    public class ConfigExchangeGlobalTableVO
    {
        //交易行角色等级需求
        public static readonly int[,] ExchangeRoleLevelRequirements = { { 1, 120 } };

        //摆摊费用
        public static readonly int[,] StallFee = { { 400801, 1 } };

        //贴水
        public static readonly int[,] Premium = { { 400801, 5 } };

        //保证金
        public static readonly int[,] Deposit = { { 400801, 1 } };

        //摆摊费用上限
        public static readonly int[,] StallFeeMax = { { 400801, 100000 } };

        //保证金上限
        public static readonly int[,] DepositMax = { { 400801, 1000000} };

        //冷却期
        public static readonly int[,] CoolingOffPeriod = { { 1, 4320}, { 2, 4320}, { 3, 10080}, { 4, 20160}, { 5, 30240 } };

        //审核期
        public static readonly int[,] ReviewPeriod = { { 1, 1440}, { 2, 1440}, { 3, 1440}, { 4, 1440}, { 5, 1440 } };

        //公示期
        public static readonly int[,] PublicityPeriod = { { 1, 180}, { 2, 180}, { 3, 360}, { 4, 540}, { 5, 720 } };

        //交易期
        public static readonly int[,] PurchasePeriod = { { 1, 1440}, { 2, 1440}, { 3, 4320}, { 4, 7200}, { 5, 10080} };

        //装备类冷却期
        public static readonly int[,] EquipCoolingOffPeriod = { { 1, 20160}, { 2, 30240 } };

        //装备类审核期
        public static readonly int[,] EquipReviewPeriod = { { 1, 1440}, { 2, 1440} };

        //装备类公示期
        public static readonly int[,] EquipPublicityPeriod = { { 1, 540}, { 2, 720 } };

        //装备类交易期
        public static readonly int[,] EquipPurchasePeriod = { { 1, 7200}, { 2, 10080 } };

        //宠物类冷却期
        public static readonly int[,] PetCoolingOffPeriod = { { 4, 20160}, { 5, 30240 } };

        //宠物类审核期
        public static readonly int[,] PetReviewPeriod = { { 4, 1440}, { 5, 1440 } };

        //宠物类公示期
        public static readonly int[,] PetPublicityPeriod = { { 4, 540}, { 5, 720 } };

        //宠物类交易期
        public static readonly int[,] PetPurchasePeriod = { { 4, 7200}, { 5, 10080 } };

        //宠物等级
        public static readonly int[,] PetLevel = { { 1, 120 } };

        //宠物重生次数
        public static readonly int[] PetTalent = { 1 };

        //宠物技能
        public static readonly int[] PetSkills = { 8 };

        //宠物资质等级
        public static readonly int[] PetQualifications = { 4, 5 };

        //可摆摊数量
        public static readonly int[] NumberBooths = { 6 };

        //可解锁摊位
        public static readonly int[,] BoothUnlocked = { { 400001, 500 } };

        //可摆摊数上限
        public static readonly int[] NumberBoothsMax = { 20 };

        //摆摊时常
        public static readonly int[] BoothTime = { 120 };

        //交易记录
        public static readonly int[] TransactionHistory = { 10 };

        //道具上架文本
        public static readonly int[] ListingText = { 100579, 100580, 100581, 100582 };

        //最大收藏道具上限
        public static readonly int[] MaximumCollection = { 8 };

        //道具跨服交易
        public static readonly int[] ItemCrossServer = { 90 };

        //可指定出售的道具数量
        public static readonly int[] SpecifyItemNum = { 3 };

        //可指定成交的道具数量
        public static readonly int[] DealSpecifyNum = { 5 };

        //指定消耗
        public static readonly int[,] SpecifyConsumpt = { { 1020504, 1 } };

        //禁止被操作的宠物
        public static readonly int[] BanPetId = { 30192 };
    }
}
