/*
 * Wraps one shop entry identified by a shop type and a config id, and answers price, discount,
 * limit, item and binding questions by looking up the config table that matches the type on every
 * read; nothing is cached. State comes in through the two UpdateData overloads: the int overload
 * sets only type and id, while the PBShopItem overload also copies the bought count, server
 * discount and prop id. Every property switches on the type, and any type without a case returns 0
 * (ActivityId returns null). The limited-time discount, its price and the honor shop item id use
 * server-held values instead of config.
 */
using System.Collections.Generic;

namespace ILGame
{
    public class ShopItem
    {
        /** 商店类型 */
        private int shopItemType;
        /** 配置表ID */
        private int configId;
        /** 道具Id */
        private  int _propId = 0;
        /** 折扣 */
        private int m_discount = 0;//1-100
        /**购买次数 */
        private int buyCount = 0;
        public int ShopItemType => shopItemType;
        public int ConfigId => configId;
        /** 折扣 */
        public int Discount
        {
            // Reads the discount column of the type's config record; LimitShop returns the server
            // value instead, and types without a case, such as PointsShop or HonorShop, return 0.
            get
            {
                switch (shopItemType)
                {
                    case (int)ShopType.DiamondShop://钻石
                        // Every read repeats the getVO lookup; no result is kept between reads.
                        return ConfigDiamondShopMgr.Ins.getVO(configId).discount;
                    case (int)ShopType.BindDiamondShop://绑钻
                        return ConfigBindingDiamondShopMgr.Ins.getVO(configId).discount;
                    case (int)ShopType.ReputationShop://声望
                        return ConfigReputationShopMgr.Ins.getVO(configId).discount;
                    case (int)ShopType.IntegralShop://积分
                        return ConfigIntegralShopMgr.Ins.getVO(configId).discount;
                    case (int)ShopType.LimitShop://限时折扣
                        return m_discount;
                    case (int)ShopType.VipLimitShop://vip限购商店
                        return ConfigVIPStoreMgr.Ins.getVO(configId).discount;
                    case (int)ShopType.SeasonWarMakesShop://季候战备
                        return ConfigShoppingMallMgr.Ins.getVO(configId).discount;
                    case (int)ShopType.SeashellShop://海贝礼包
                        return ConfigSeashellShopMgr.Ins.getVO(configId).discount;
                    default:
                        return 0;
                }
            }
        }

        /**价格 */
        public int Cost
        {
            // Returns the price in CostType units. Most types read a cost column, HonorShop reads
            // its number column, and LimitShop derives the price from the server discount.
            get
            {
                // The cast lets cases name ShopType members directly; an int with no matching
                // member falls through to default.
                ShopType type = (ShopType) shopItemType;
                switch (type)
                {
                    case ShopType.DiamondShop://钻石
                        return ConfigDiamondShopMgr.Ins.getVO(configId).cost;
                    case ShopType.BindDiamondShop://绑钻
                        return ConfigBindingDiamondShopMgr.Ins.getVO(configId).cost;
                    case ShopType.ReputationShop://声望
                        return ConfigReputationShopMgr.Ins.getVO(configId).cost;
                    case ShopType.IntegralShop://积分
                        return ConfigIntegralShopMgr.Ins.getVO(configId).cost;
                    case ShopType.LimitShop://限时折扣
                    {
                        ConfigLimitShopVO vo = ConfigLimitShopMgr.Ins.getVO(configId);
                        // Integer math truncates. A currency_number of 250 with m_discount 80
                        // gives 250*80/100 = 200, and with 33 gives 8250/100 = 82. A discount of 0
                        // skips the multiplication and returns 250 unchanged.
                        return m_discount == 0 ? vo.currency_number : vo.currency_number * m_discount / 100;
                    }
                    case ShopType.VipLimitShop://vip限购商店
                        return ConfigVIPStoreMgr.Ins.getVO(configId).cost;
                    // These three types share one collection store table, so the same configId
                    // must be valid there for all of them.
                    case ShopType.PointsShop://积分商店
                    case ShopType.LimitPointsShop://限购积分商店
                    case ShopType.LimitTimePointsShop://限时积分商店
                        return ConfigCollectionStoreMgr.Ins.getVO(configId).cost;
                    case ShopType.SeasonWarMakesShop://季候战备
                        return ConfigShoppingMallMgr.Ins.getVO(configId).cost;
                    case ShopType.ImpactFortShop://战果商店
                        return ConfigSpoilsWarMgr.Ins.getVO(configId).cost;
                    case ShopType.SeashellShop://海贝礼包
                        return ConfigSeashellShopMgr.Ins.getVO(configId).cost;
                    case ShopType.HonorShop://荣誉商店
                        return ConfigHonorShopMgr.Ins.getVO(configId).number;
                    case ShopType.Market_24://24小时黑市交易
                        return ConfigStoneShopMgr.Ins.getVO(configId).cost;
                    default:
                        return 0;
                }
            }
        }
        /** 原价 */
        public int OriginalCost
        {
            // Pre-discount price shown alongside Cost. Types without a case, including PointsShop
            // and HonorShop, return 0.
            get
            {
                switch (shopItemType)
                {
                    case (int)ShopType.DiamondShop://钻石
                        return ConfigDiamondShopMgr.Ins.getVO(configId).originalCost;
                    case (int)ShopType.BindDiamondShop://绑钻
                        return ConfigBindingDiamondShopMgr.Ins.getVO(configId).originalCost;
                    case (int)ShopType.ReputationShop://声望
                        return ConfigReputationShopMgr.Ins.getVO(configId).originalCost;
                    case (int)ShopType.IntegralShop://积分
                        return ConfigIntegralShopMgr.Ins.getVO(configId).originalCost;
                    case (int)ShopType.LimitShop://限时折扣
                        // This is the base price Cost starts from, so for LimitShop OriginalCost
                        // minus Cost is the saving from the server discount, e.g. 250 - 200 = 50.
                        return ConfigLimitShopMgr.Ins.getVO(configId).currency_number;
                    case (int)ShopType.SeasonWarMakesShop://季候战备
                        return ConfigShoppingMallMgr.Ins.getVO(configId).originalCost;
                    case (int)ShopType.VipLimitShop://vip限购商店
                        return ConfigVIPStoreMgr.Ins.getVO(configId).originalCost;
                    case (int)ShopType.SeashellShop://海贝礼包
                        return ConfigSeashellShopMgr.Ins.getVO(configId).originalCost;
                    default:
                        return 0;
                }
            }
        }
        
        /**折扣标识 */
        public int DiscountSign
        {
            // LimitShop always reports 1 without a config read; other handled types take
            // discountSign from their record and the rest report 0.
            get
            {
                switch (shopItemType)
                {
                    case (int)ShopType.DiamondShop://钻石
                        return ConfigDiamondShopMgr.Ins.getVO(configId).discountSign;
                    case (int)ShopType.BindDiamondShop://绑钻
                        return ConfigBindingDiamondShopMgr.Ins.getVO(configId).discountSign;
                    case (int)ShopType.ReputationShop://声望
                        return ConfigReputationShopMgr.Ins.getVO(configId).discountSign;
                    case (int)ShopType.IntegralShop://积分
                        return ConfigIntegralShopMgr.Ins.getVO(configId).discountSign;
                    case (int)ShopType.LimitShop://限时折扣
                        return 1;
                    case (int)ShopType.SeasonWarMakesShop://季候战备
                        return ConfigShoppingMallMgr.Ins.getVO(configId).discountSign;
                    case (int)ShopType.VipLimitShop://vip限购商店
                        return ConfigVIPStoreMgr.Ins.getVO(configId).discountSign;
                    case (int)ShopType.SeashellShop://海贝礼包
                        return ConfigSeashellShopMgr.Ins.getVO(configId).discountSign;
                    default:
                        return 0;
                }
            }
        }

        /** 剩余购买次数 */
        public int RemainBuyCount
        {
            // Most cases compute the config limit minus buyCount with no clamping, so a buyCount
            // of 7 against a limitTotal of 5 yields -2.
            get
            {
                switch (shopItemType)
                {
                    case (int)ShopType.DiamondShop://钻石
                        // Example: limitTotal 10 and buyCount 3 give 7 remaining.
                        return ConfigDiamondShopMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.BindDiamondShop://绑钻
                        return ConfigBindingDiamondShopMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.ReputationShop://声望
                        return ConfigReputationShopMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.IntegralShop://积分
                        // Like the neighbouring cases, this one subtracts buyCount from
                        // limitTotal.
                        return ConfigIntegralShopMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.LimitShop://限时折扣
                        // The limited-time shop names its cap limit rather than limitTotal.
                        return ConfigLimitShopMgr.Ins.getVO(configId).limit - buyCount;
                    case (int)ShopType.PointsShop://积分商店
                    case (int)ShopType.LimitPointsShop://限购积分商店
                    case (int)ShopType.LimitTimePointsShop://限时积分商店
                        return ConfigCollectionStoreMgr.Ins.getVO(configId).limitTotal - buyCount;
                    // LimitActivityQuotaGift, DailyDiscount, CarefullySelectShop and the three
                    // types below Market_24 appear only in this property; Cost, ItemId and
                    // TotalBuyCount return 0 for them.
                    case (int)ShopType.LimitActivityQuotaGift://限时限购
                        return ConfigDiscountShopsMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.DailyDiscount://每日折扣
                        return ConfigDailyDiscountShopMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.SeasonWarMakesShop://季候战备
                        return ConfigShoppingMallMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.ImpactFortShop://战果商店
                        return ConfigSpoilsWarMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.VipLimitShop://vip限购商店
                        return ConfigVIPStoreMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.CarefullySelectShop:
                        return ConfigPremiumShopMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.HonorShop://荣誉商店
                        return ConfigHonorShopMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.SeashellShop://海贝礼包
                        return ConfigSeashellShopMgr.Ins.getVO(configId).limitTotal - buyCount;
                    case (int)ShopType.Market_24://24小时黑市交易
                        // The black market returns the config number as it is; buyCount is not
                        // subtracted, so purchases do not lower this value here.
                        return ConfigStoneShopMgr.Ins.getVO(configId).number;
                        case (int) ShopType.QuotaNewGiftShop://新春限时礼包
                        return ConfigNaturalDayShopMgr.Ins.getVO(configId).limitTotal - buyCount;
                        case (int)ShopType.NewDiscountShop: //新限时折扣
                            return ConfigCreationStoreMgr.Ins.getVO(configId).limitTotal - buyCount;
                            case (int) ShopType.LimitActivityNewQuotaGift: //新的
                                return ConfigDiscountNewShopsMgr.Ins.getVO(configId).limitTotal - buyCount;
                    default:
                        return 0;
                }
            }
        }

        /**总共的购买次数 */
        public int TotalBuyCount
        {
            // Returns the configured cap without buyCount. Market_24 reports the same number
            // column that RemainBuyCount uses, so both properties agree for that type.
            get
            {
                switch (shopItemType)
                {
                    case (int)ShopType.DiamondShop://钻石
                        return ConfigDiamondShopMgr.Ins.getVO(configId).limitTotal;
                    case (int)ShopType.BindDiamondShop://绑钻
                        return ConfigBindingDiamondShopMgr.Ins.getVO(configId).limitTotal;
                    case (int)ShopType.ReputationShop://声望
                        return ConfigReputationShopMgr.Ins.getVO(configId).limitTotal;
                    case (int)ShopType.IntegralShop://积分
                        return ConfigIntegralShopMgr.Ins.getVO(configId).limitTotal;
                    case (int)ShopType.LimitShop://限时折扣
                        // LimitShop's cap comes from limit, matching RemainBuyCount.
                        return ConfigLimitShopMgr.Ins.getVO(configId).limit;
                    case (int)ShopType.PointsShop://积分商店
                    case (int)ShopType.LimitPointsShop://限购积分商店
                    case (int)ShopType.LimitTimePointsShop://限时积分商店
                        return ConfigCollectionStoreMgr.Ins.getVO(configId).limitTotal;
                    case (int)ShopType.SeasonWarMakesShop://季候战备
                        return ConfigShoppingMallMgr.Ins.getVO(configId).limitTotal;
                    case (int)ShopType.ImpactFortShop://战果商店
                        return ConfigSpoilsWarMgr.Ins.getVO(configId).limitTotal;
                    case (int)ShopType.VipLimitShop://vip限购商店
                        return ConfigVIPStoreMgr.Ins.getVO(configId).limitTotal;
                    case (int)ShopType.HonorShop://荣誉商店
                        return ConfigHonorShopMgr.Ins.getVO(configId).limitTotal;
                    case (int)ShopType.SeashellShop://海贝礼包
                        return ConfigSeashellShopMgr.Ins.getVO(configId).limitTotal;
                    case (int)ShopType.Market_24://24小时黑市交易
                        return ConfigStoneShopMgr.Ins.getVO(configId).number;
                    default:
                        return 0;
                }
            }
        }

        /**限时时间 */
        public int LimitTime
        {
            // Reads the limitTime column for most types; LimitShop, Market_24 and unhandled types
            // report 0.
            get
            {
                switch (shopItemType)
                {
                    case (int)ShopType.DiamondShop://钻石
                        return ConfigDiamondShopMgr.Ins.getVO(configId).limitTime;
                    case (int)ShopType.BindDiamondShop://绑钻
                        return ConfigBindingDiamondShopMgr.Ins.getVO(configId).limitTime;
                    case (int)ShopType.ReputationShop://声望
                        return ConfigReputationShopMgr.Ins.getVO(configId).limitTime;
                    case (int)ShopType.IntegralShop://积分
                        return ConfigIntegralShopMgr.Ins.getVO(configId).limitTime;
                    case (int)ShopType.LimitShop://限时折扣
                        ConfigLimitShopMgr.Ins.getVO(configId);
                        return 0;
                    case (int)ShopType.PointsShop://积分商店
                    case (int)ShopType.LimitPointsShop://限购积分商店
                    case (int)ShopType.LimitTimePointsShop://限时积分商店
                        return ConfigCollectionStoreMgr.Ins.getVO(configId).limitTime;
                    case (int)ShopType.SeasonWarMakesShop://季候战备
                        return ConfigShoppingMallMgr.Ins.getVO(configId).limitTime;
                    case (int)ShopType.ImpactFortShop://战果商店
                        return ConfigSpoilsWarMgr.Ins.getVO(configId).limitTime;
                    case (int)ShopType.VipLimitShop://vip限购商店
                        return ConfigVIPStoreMgr.Ins.getVO(configId).limitTime;
                    case (int)ShopType.HonorShop://荣誉商店
                        return ConfigHonorShopMgr.Ins.getVO(configId).limitTime;
                    case (int)ShopType.SeashellShop://海贝礼包
                        return ConfigSeashellShopMgr.Ins.getVO(configId).limitTime;
                    case (int)ShopType.Market_24://24小时黑市交易
                        ConfigStoneShopMgr.Ins.getVO(configId);
                        return 0;
                    default:
                        return 0;
                }
            }
        }

        /**对应道具Id */
        public int ItemId
        {
            // Resolves the granted item. LimitShop uses its commodity column and Market_24 uses
            // itemID. HonorShop takes _propId from the server message, which stays 0 if only the
            // int UpdateData overload was called.
            get
            {
                ShopType type = (ShopType) shopItemType;
                switch (type)
                {
                    case ShopType.DiamondShop://钻石
                        return ConfigDiamondShopMgr.Ins.getVO(configId).itemId;
                    case ShopType.BindDiamondShop://绑钻
                        return ConfigBindingDiamondShopMgr.Ins.getVO(configId).itemId;
                    case ShopType.ReputationShop://声望
                        ConfigReputationShopVO reputationShopVo = ConfigReputationShopMgr.Ins.getVO(configId);
                        // A missing reputation record is logged and yields 0 instead of an item
                        // id.
                        if (reputationShopVo == null)
                        {
                            Zero.Log.ZeroError("ConfigReputationShopVO找不到{0}", configId);
                            return 0;
                        }
                        return reputationShopVo.itemId;
                    case ShopType.IntegralShop://积分
                        return ConfigIntegralShopMgr.Ins.getVO(configId).itemId;
                    case ShopType.LimitShop://限时折扣
                        return ConfigLimitShopMgr.Ins.getVO(configId).commodity;
                    case ShopType.PointsShop://积分商店
                    case ShopType.LimitPointsShop://限购积分商店
                    case ShopType.LimitTimePointsShop://限时积分商店
                        ConfigCollectionStoreVO storeVo = ConfigCollectionStoreMgr.Ins.getVO(configId);
                        if (storeVo == null)
                        {
                            Zero.Log.ZeroError("not find id ++++++++++++"+configId);
                        }
                        // After logging, a null record yields 0 for all three collection-store
                        // types.
                        return storeVo == null? 0 :storeVo.itemId;
                    case ShopType.SeasonWarMakesShop://季候战备
                        return ConfigShoppingMallMgr.Ins.getVO(configId).itemId;
                    case ShopType.ImpactFortShop://战果商店
                        return ConfigSpoilsWarMgr.Ins.getVO(configId).itemId;
                    case ShopType.VipLimitShop://vip限购商店
                        return ConfigVIPStoreMgr.Ins.getVO(configId).itemId;
                        case ShopType.HonorShop:
                            return _propId;
                    case ShopType.SeashellShop://海贝礼包
                        return ConfigSeashellShopMgr.Ins.getVO(configId).itemId;
                    case ShopType.Market_24://24小时黑市交易
                        return ConfigStoneShopMgr.Ins.getVO(configId).itemID;
                    default:
                        return 0;    
                }
            }
        }

        /**道具个数 */
        public int Count
        {
            // Only LimitShop has a configured quantity (commodity_number); every other type
            // returns 0.
            get
            {
                if (shopItemType == (int) ShopType.LimitShop)
                {
                    return ConfigLimitShopMgr.Ins.getVO(configId).commodity_number;
                }

                return 0;
            }
        }

        /**价格类型 */
        public int CostType
        {
            // Gives the currency for Cost. LimitShop reads currency, HonorShop reads money, and
            // Market_24 returns the fixed ConfigDefinitionVO.stone_coin without any per-item
            // lookup.
            get
            {
                 switch (shopItemType)
                {
                    case (int)ShopType.DiamondShop://钻石
                        return ConfigDiamondShopMgr.Ins.getVO(configId).type;
                    case (int)ShopType.BindDiamondShop://绑钻
                        return ConfigBindingDiamondShopMgr.Ins.getVO(configId).type;
                    case (int)ShopType.ReputationShop://声望
                        return ConfigReputationShopMgr.Ins.getVO(configId).type;
                    case (int)ShopType.IntegralShop://积分
                        return ConfigIntegralShopMgr.Ins.getVO(configId).type;
                    case (int)ShopType.LimitShop://限时折扣
                        return ConfigLimitShopMgr.Ins.getVO(configId).currency;
                    case (int)ShopType.PointsShop://积分商店
                    case (int)ShopType.LimitPointsShop://限购积分商店
                    case (int)ShopType.LimitTimePointsShop://限时积分商店
                        return ConfigCollectionStoreMgr.Ins.getVO(configId).type;
                    case (int)ShopType.SeasonWarMakesShop://季候战备
                        return ConfigShoppingMallMgr.Ins.getVO(configId).type;
                    case (int)ShopType.ImpactFortShop://战果商店
                        return ConfigSpoilsWarMgr.Ins.getVO(configId).type;
                    case (int)ShopType.VipLimitShop://vip限购商店
                        return ConfigVIPStoreMgr.Ins.getVO(configId).type;
                        case (int)ShopType.Market_24:
                            return ConfigDefinitionVO.stone_coin;
                            case (int)ShopType.HonorShop:
                                return ConfigHonorShopMgr.Ins.getVO(configId).money;
                    case (int)ShopType.SeashellShop://海贝礼包
                        return ConfigSeashellShopMgr.Ins.getVO(configId).type;
                    default:
                        return 0;   
                }
            }
        }

        /**是否绑定 */
        public int IsBind
        {
            // Returns the binding flag as an int from the type's record; LimitShop uses
            // binding_type and Market_24 uses isBinding.
            get
            {
                ShopType type = (ShopType) shopItemType;
                switch (type)
                {
                    case ShopType.DiamondShop://钻石
                        return ConfigDiamondShopMgr.Ins.getVO(configId).isBind;
                    case ShopType.BindDiamondShop://绑钻
                        return ConfigBindingDiamondShopMgr.Ins.getVO(configId).isBind;
                    case ShopType.ReputationShop://声望
                        return ConfigReputationShopMgr.Ins.getVO(configId).isBind;
                    case ShopType.IntegralShop://积分
                        return ConfigIntegralShopMgr.Ins.getVO(configId).isBind;
                    case ShopType.LimitShop://限时折扣
                        return ConfigLimitShopMgr.Ins.getVO(configId).binding_type;
                    case ShopType.PointsShop://积分商店
                    case ShopType.LimitPointsShop://限购积分商店
                    case ShopType.LimitTimePointsShop://限时积分商店
                        ConfigCollectionStoreVO colVo = ConfigCollectionStoreMgr.Ins.getVO(configId);
                        if (colVo == null)
                        {
                            Zero.Log.ZeroError("not find id +++++++++++++++++++++++++++"+configId);
                        }                        
                        // A missing collection-store record gives 0 after logging, as in ItemId.
                        return colVo == null? 0 :colVo.isBind;
                    case ShopType.SeasonWarMakesShop://季候战备
                        return ConfigShoppingMallMgr.Ins.getVO(configId).isBind;
                    case ShopType.ImpactFortShop://战果商店
                        return ConfigSpoilsWarMgr.Ins.getVO(configId).isBind;
                    case ShopType.VipLimitShop://vip限购商店
                        return ConfigVIPStoreMgr.Ins.getVO(configId).isBind;
                    case ShopType.SeashellShop://海贝礼包
                        return ConfigSeashellShopMgr.Ins.getVO(configId).isBind;
                    case ShopType.Market_24://24小时黑市交易
                        return ConfigStoneShopMgr.Ins.getVO(configId).isBinding;
                    case ShopType.HonorShop:
                        return ConfigHonorShopMgr.Ins.getVO(configId).isBind;
                    default:
                        return 0;   
                }
            }
        }

        /**对应VIP等级 */
        public int LimitVIPLevel
        {
            // Only VipLimitShop carries a VIP requirement; other types return 0.
            get
            {
                if (shopItemType == (int) ShopType.VipLimitShop)
                {
                    return ConfigVIPStoreMgr.Ins.getVO(configId).limitVIPLevel;
                }

                return 0;
            }
        }
        
        //只有钻石商店会有活动，判断活动要用到
        public List<int> ActivityId
        {
            // For type 1 it returns the activity list from the diamond shop record. Every other
            // type returns null, so callers must check for null before iterating.
            get
            {
                if (shopItemType == 1)
                {
                    return ConfigDiamondShopMgr.Ins.getVO(configId).activityId;
                }

                return null;
            }
        }
        
        /**构造函数 */
        public ShopItem()
        {
            
        }
        /**构造函数 有参数量 */
        public ShopItem(int shopType, int _configId)
        {
            // Delegates to the int overload, so buyCount, m_discount and _propId start at their
            // field defaults of 0.
            UpdateData(shopType, _configId);
        }

        /**更新数据，通过2个参数 */
        public void UpdateData(int shopType, ProtoVO.PBShopItem item)
        {
            // Overwrites every state field, so an instance can be reused for a different entry.
            shopItemType = shopType;
            configId = item.ConfigId;
            buyCount = item.BoughtCount;
            m_discount = item.Discount;
            _propId = item.PropId;
        }
        /**更新数据，通过2个参数 */
        public void UpdateData(int shopType, int _configId)
        {
            // Changes only type and id. buyCount, m_discount and _propId keep whatever an earlier
            // proto update set; InitData clears buyCount but leaves the other two as they are.
            shopItemType = shopType;
            configId = _configId;
        }
        /**更新数据，将一些变量初始化 */
        public void InitData()
        {
            // Clears only the purchase count; type, id, discount and prop id are kept.
            buyCount = 0;
        }
    }
}
