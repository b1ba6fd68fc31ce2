/*
 * Wraps one trading-house listing received from the server and derives display and pricing values
 * from it. SetData copies the protobuf fields, rebuilds the pet, bag-item or equipment sub-objects
 * and the buy-order dictionary, and stamps updateTime with the server clock. Time, RestTime and
 * ReviewTime count down from that stamp. Type, price limits, names and review rules come from the
 * exchange config row, fetched lazily by configId through Config. Type 2 marks a pet listing and
 * routes lookups to pet data and pet configs, while other types use the item or equipment.
 */
using System;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// One buy order on a listing: Id holds the ordering player's key and Price the offered amount,
    /// both copied from a key/value pair in SetData.
    /// </summary>
    public class OrderInfo
    {
        public int Id { get; set; }

        public int Price { get; set; }
    }
    public class AuctionItemInfo
    {
        private int id;
        private int type; //类型
        private int state;
        private int configId;
        private int price;
        private int time;
        private int num;
        private bool isCollected; //是否收藏
        private string name;
        private string icon;
        private int buyTime;
        private int playerId; //玩家Id
        private int goodsId; //物品Id
        private int buyerId; //买家Id
        private string buyerName;

        private SimplePlayerInfo otherPlayer; //所有者展示信息
        private ConfigStockExchangeVO configStockExchangeVO;
        /// <summary>
        /// Keyed by the ordering player's id; IsOrder looks up the current player's role id here.
        /// </summary>
        private Dictionary<int, OrderInfo> orders; //求购者信息

        //物品
        private EquipItem equipItem;
        private BagItem bagItem;

        private int stallState; //0.未摆摊/下架，1.在摆摊/寄售

        private int appointPlayerId; //摆摊卖家指定购买
        private string appointPlayerName; //摆摊卖家指定购买玩家昵称

        private int serverId; //区服Id

        //更新时间
        private int updateTime;

        private PetData _petData;
        
        private int reviewTime; //审核时间

        public int StallState
        {
            get { return stallState; }
        }

        public int ServerId => serverId;

        /// <summary>
        /// 设置状态
        /// </summary>
        /// <param name="state">0.未摆摊/下架，1.在摆摊/寄售</param>
        public void SetStallState(int state)
        {
            stallState = state;
        }

        public int Id
        {
            get { return id; }
        }
        
        /// <summary>
        /// Comes from the first largeTABID entry of the config row, not from the stored type field.
        /// When the row is missing, it logs an error and falls back to 1, which sends the listing
        /// down the non-pet paths.
        /// </summary>
        public int Type
        {
            get
            {
                if (Config == null)
                {
                    Zero.Log.ZeroError("交易表里面找不到这个物品！");
                    return 1;
                }

                return Config.largeTABID[0];
            }
        }

        public int State
        {
            get { return state; }
        }

        public int ConfigId
        {
            get { return configId; }
        }

        /// <summary>
        /// 当前物品价格
        /// </summary>
        public int Price
        {
            get { return price; }
        }

        /// <summary>
        /// 配置物品最低价格
        /// </summary>
        public int MinPrice
        {
            get
            {
                ConfigStockExchangeVO vo = Config;
                // With pricingType 2 the limit is a fixed table value, taken from the premium
                // table when a Type 1 item is excellent or a Type 2 pet has MeltQuality 5. Other
                // pricing types scale the reference price by a percentage.
                if (vo.pricingType == 2) //定价
                {
                    // 优
                    if (Type == 1)
                    {
                        if (IsExcellentItem())
                            return vo.premiumReferencePricing[0][1];
                    }
                    else if (Type == 2 && _petData != null)
                    {
                        if (_petData.MeltQuality == 5)
                            return vo.premiumReferencePricing[0][1];
                    }

                    return vo.referencePricing[0][1];
                }

                // The percentage sits in referencePricing[1][0]; for example, reference price 1000
                // with 80 gives 1000 * 0.8 = 800, truncated toward zero by the int cast.
                float fRate = (float) vo.referencePricing[1][0] / 100f;
                return (int) (vo.referencePricing[0][1] * fRate);
            }
        }

        /// <summary>
        /// 配置物品最高价格
        /// </summary>
        public int MaxPrice
        {
            get
            {
                ConfigStockExchangeVO vo = Config;
                if (vo.pricingType == 2) //定价
                {
                    // 优
                    if (Type == 1)
                    {
                        if (IsExcellentItem())
                            return vo.premiumReferencePricing[1][1];
                    }
                    else if (Type == 2 && _petData != null)
                    {
                        if (_petData.MeltQuality == 5)
                            return vo.premiumReferencePricing[1][1];
                    }

                    return vo.referencePricing[1][1];
                }

                // Uses the same base price as MinPrice, but the percentage comes from
                // referencePricing[1][1]; for example, 1000 with 150 gives 1500. In fixed pricing,
                // the second row of each table holds the maximum.
                float fRate = (float) vo.referencePricing[1][1] / 100f;
                return (int) (vo.referencePricing[0][1] * fRate);
            }
        }

        /// <summary>
        /// Character 2 on either the bag item or the equipment marks an excellent item; the bag
        /// item is checked first.
        /// </summary>
        public bool IsExcellentItem()
        {
            // 2表示优
            if (bagItem != null && bagItem.Character == 2)
                return true;

            if (equipItem != null && equipItem.Character == 2)
                return true;

            return false;
        }

        public int Time
        {
            get
            {
                // The server value is reduced by the server time that has passed since the last
                // SetData; for example, time 300 stamped at 1000 and read at 1120 leaves 180.
                // Results at or below zero clamp to 0.
                int iTime = time - (ZeroTimerManager.Ins.ServerTime - updateTime);
                if (iTime <= 0)
                    return 0;
                return iTime;
            }
        }

        public bool IsCollected
        {
            get { return isCollected; }
        }

        public int Num
        {
            get { return num; }
        }

        public string Name
        {
            // A pet listing takes its name from the enemy-base config and any other listing from
            // the item config; an empty string is returned when neither resolves.
            get
            {
                string str = "";
                if (EnemyBaseVO != null)
                {
                    str = FGUIUtils.GetStringByLangID(EnemyBaseVO.name, true);
                }
                else if (ItemVO != null)
                {
                    str = FGUIUtils.GetStringByLangID(ItemVO.name, true);
                }

                return str;
            }
        }

        public int CoinType
        {
            // Element [0][0] of the reference pricing is returned as the currency type, and 0 when
            // the config row is missing.
            get
            {
                int iType = 0;
                if (Config != null)
                {
                    iType = Config.referencePricing[0][0];
                }

                return iType;
            }
        }

        public string Icon
        {
            get { return icon; }
        }

        public string CategoryName
        {
            get { return FGUIUtils.GetStringByLangID(Config.largeTABName[0], true); }
        }

        public int PlayerId
        {
            get { return playerId; }
        }

        public SimplePlayerInfo OtherPlayer
        {
            get { return otherPlayer; }
        }

        public int AppointPlayerId
        {
            get { return appointPlayerId; }
        }

        public string AppointPlayerName
        {
            get { return appointPlayerName; }
        }

        public ConfigStockExchangeVO Config
        {
            get
            {
                // The row is cached after the first successful lookup; a missing row is looked up
                // again and logged on every access.
                if (configStockExchangeVO == null)
                {
                    configStockExchangeVO = ConfigStockExchangeMgr.Ins.getVO(configId);
                }

                if (configStockExchangeVO == null)
                {
                    Zero.Log.ZeroError("ConfigStockExchangeVO is null,configId:{0}", configId);
                }

                return configStockExchangeVO;
            }
        }

        /// <summary>
        /// 是否显示
        /// </summary>
        /// <returns></returns>
        public bool IsShow()
        {
            // Pet listings show only when their race config has RankShow 1; a missing pet-type or
            // race row hides them. Every other type is shown.
            if (Type == 2)
            {
                if (PetTypeVO == null)
                    return false;

                ConfigRaceVO vo = ConfigRaceMgr.Ins.getVO(PetTypeVO.type);
                if (vo == null)
                    return false;
                return (vo.RankShow == 1);
            }

            return true;
        }

        /// <summary>
        /// Builds a listing from a config id alone, with no server fields, and stamps updateTime so
        /// the countdown properties start from now.
        /// </summary>
        public AuctionItemInfo(int configId)
        {
            this.configId = configId;
            updateTime = ZeroTimerManager.Ins.ServerTime;
        }

        public AuctionItemInfo(ProtoVO.PBTradeHouseGoodInfo pbData)
        {
            SetData(pbData);
        }

        /// <summary>
        /// Overwrites every scalar field. The pet, bag-item and equipment objects are updated only
        /// when their flag and payload are present, so a sub-object from an earlier call stays in
        /// place otherwise.
        /// </summary>
        public void SetData(ProtoVO.PBTradeHouseGoodInfo pbData)
        {
            id = pbData.UniqueId;
            type = pbData.Type;
            state = pbData.Status;
            configId = pbData.Index;
            price = pbData.Price;
            time = pbData.EndTime;
            buyTime = pbData.BuyTime;
            num = pbData.Count;
            playerId = pbData.PlayerId;
            goodsId = pbData.Id;
            buyerId = pbData.Buyer;
            buyerName = pbData.BuyerName;
            reviewTime = pbData.AuditEndTime;

            appointPlayerId = pbData.AppointPlayerId;
            appointPlayerName = pbData.AppointPlayerName;
            serverId = pbData.ServerId;

            if (pbData.OtherPlayerFlag_ && pbData.OtherPlayer != null)
                otherPlayer = new SimplePlayerInfo(pbData.OtherPlayer);

            if (pbData.PetInfoFlag_ && pbData.PetInfo != null)
                SetPetData(pbData.PetInfo);

            if (pbData.ItemInfoFlag_ && pbData.ItemInfo != null)
                SetBagItemData(pbData.ItemInfo);

            if (pbData.EqupInfoFlag_ && pbData.EqupInfo != null)
                SetEquipItemData(pbData.EqupInfo);

            //求购玩家信息
            if (orders == null)
                orders = new Dictionary<int, OrderInfo>();
            // Orders are rebuilt from scratch on each call, and Dictionary.Add throws on a
            // repeated player key within one reply.
            orders.Clear();

            for (int i = 0; i < pbData.Orders.Count; i++)
            {
                OrderInfo order = new OrderInfo();
                order.Id = pbData.Orders[i].AttrKey;
                order.Price = pbData.Orders[i].AttrValue;
                orders.Add(order.Id, order);
            }


            // Stamped last so every countdown measures from the moment this data arrived.
            updateTime = ZeroTimerManager.Ins.ServerTime;
        }

        /// <summary>
        /// 宠物类型配置,摆摊使用
        /// </summary>
        public ConfigPetTypeVO PetTypeVO
        {
            get
            {
                // For pet listings contentOnShelves is a pet-type id, while ItemVO reads the same
                // field as an item id.
                if (Type == 2)
                {
                    return ConfigPetTypeMgr.Ins.getVO(Config.contentOnShelves);
                }

                return null;
            }
        }

        public ConfigItemVO ItemVO
        {
            get
            {
                if (Type != 2)
                {
                    return ConfigItemMgr.Ins.getVO(Config.contentOnShelves);
                }

                return null;
            }
        }

        public ConfigEnemyBaseVO EnemyBaseVO
        {
            get
            {
                if (Type == 2)
                {
                    // Chains through PetTypeVO, so the pet-type row must exist for a Type 2
                    // listing.
                    return ConfigEnemyBaseMgr.Ins.getVOByFormerId(PetTypeVO.enemyBaseId);
                }

                return null;
            }
        }

        /// <summary>
        /// 宠物数据,摆摊使用
        /// </summary>
        /// <returns></returns>
        public PetData PetData
        {
            get { return _petData; }
        }

        /// <summary>
        /// Reuses the existing PetData object and refreshes it in place, so references handed out
        /// earlier see the new values.
        /// </summary>
        public void SetPetData(ProtoVO.PBPet pbData)
        {
            if (_petData == null)
            {
                _petData = new PetData();
            }

            _petData.setPetData(pbData);
        }

        public void SetPetData(PetData pbData)
        {
            _petData = pbData;
        }

        public void SetBagItemData(BagItem pbData)
        {
            bagItem = pbData;
        }

        public void SetBagItemData(ProtoVO.PropItemInfo pbData)
        {
            if (bagItem == null)
            {
                bagItem = new BagItem();
            }

            bagItem.UpdateItem(pbData);
        }

        public void SetEquipItemData(ProtoVO.EquipItemInfo pbData)
        {
            if (equipItem == null)
            {
                equipItem = new EquipItem();
            }

            equipItem.UpdateEquip(pbData, 0);
        }

        public void SetCollect(bool isCollect)
        {
            isCollected = isCollect;
        }

        /// <summary>
        /// 道具对象
        /// </summary>
        public Item ItemData
        {
            // Prefers the bag item over the equipment when both are set, and returns null when
            // neither has been set.
            get
            {
                if (bagItem != null)
                {
                    return bagItem;
                }
                else if (equipItem != null)
                {
                    return equipItem;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 是否是自己
        /// </summary>
        public bool IsMySelf
        {
            get { return playerId == PlayerModel.Ins.PlayerData.RoleId; }
        }

        public bool IsPetLevelEnough
        {
            get
            {
                if (this._petData == null)
                    return false;

                // Both thresholds come from the first row of PetLevel: column 0 is the minimum
                // Transmigration and column 1 the minimum Level. Each is compared inclusively and
                // independently, so a pet with a higher Transmigration still needs the level.
                if (_petData.Transmigration >= ConfigExchangeGlobalTableVO.PetLevel[0, 0] &&
                    _petData.Level >= ConfigExchangeGlobalTableVO.PetLevel[0, 1])
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsPetQualityEnough
        {
            get
            {
                if (this._petData == null)
                    return false;

                if (_petData.MeltQuality >= ConfigExchangeGlobalTableVO.PetQualifications[0])
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsPetGemEnough
        {
            get
            {
                if (this._petData == null)
                    return false;

                if (_petData.UseItemCount >= ConfigExchangeGlobalTableVO.PetTalent[0])
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool IsPetSkillNumEnough
        {
            get
            {
                if (this._petData == null)
                    return false;

                if (_petData.SkillSize >= ConfigExchangeGlobalTableVO.PetSkills[0])
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public bool canPetSellInAuction
        {
            // A pet can be listed only when all four threshold checks pass; each check returns
            // false without pet data.
            get { return IsPetLevelEnough && IsPetQualityEnough && IsPetGemEnough && IsPetSkillNumEnough; }
        }

        /// <summary>
        /// 是否可以横向展示
        /// </summary>
        public bool IsPublicShow
        {
            get
            {
                // Pets are always shown publicly; items depend on the item config's publicity flag
                // being 1.
                if (Type == 2)
                    return true;

                if (ItemVO == null)
                    return false;

                return (ItemVO.publicity == 1);
            }
        }

        public int OderCount
        {
            get
            {
                if (orders == null)
                    return 0;

                return orders.Count;
            }
        }

        public bool IsOrder()
        {
            if (orders == null)
                return false;

            return orders.ContainsKey(PlayerModel.Ins.PlayerData.RoleId);
        }

        /// <summary>
        /// 剩余有效期
        /// </summary>
        public int RestTime
        {
            get
            {
                // Counts down the pet's or item's own RestTime from the last SetData stamp,
                // clamped at 0; returns 0 when the relevant data is missing.
                if (Type == 2)
                {
                    if (PetData != null)
                    {
                        int iRestTime = this.PetData.RestTime - (ZeroTimerManager.Ins.ServerTime - updateTime);
                        if (iRestTime <= 0)
                            return 0;
                        else
                            return iRestTime;
                    }
                }
                else
                {
                    if (ItemData != null)
                    {
                        int iRestTime = ItemData.RestTime - (ZeroTimerManager.Ins.ServerTime - updateTime);
                        if (iRestTime <= 0)
                            return 0;
                        else
                            return iRestTime;
                    }
                }

                return 0;
            }
        }

        public int ReviewTime
        {
            get
            {
                // Uses the same countdown as Time, applied to the audit value from the server.
                int iTime = reviewTime - (ZeroTimerManager.Ins.ServerTime - updateTime);
                if (iTime <= 0)
                    return 0;
                return iTime;
            }
        }
        
        /// <summary>
        /// 是否需要审核
        /// </summary>
        public bool IsReview(int price)
        {
            //表里没有配置审核区间，不需要审核
            if (Config.audit.Count == 0)
            {
                return false;
            }

            //区间
            ConfigStockExchangeVO vo = Config;

            float minPrice = 0;
            float maxPrice = 0;
            // With pricingType 2 the audit entries are absolute prices. Otherwise they are
            // percentages of the reference price; for example, audit 90 and 110 on a reference of
            // 1000 give 900 and 1100.
            if (vo.pricingType == 2) //定价
            {
                minPrice = vo.audit[0];
                maxPrice = vo.audit[1];
            }
            else
            {
                float fRate1 = (float) vo.audit[0] / 100f;
                float fRate2 = (float) vo.audit[1] / 100f;
                minPrice = vo.referencePricing[0][1] * fRate1;
                maxPrice = vo.referencePricing[0][1] * fRate2;
            }

            // A price needs review when it lies in the low band from MinPrice up to the audit
            // minimum, or in the high band from the audit maximum up to MaxPrice, with both ends
            // inclusive. For example, with limits 800 and 1500 and audit bounds 900 and 1100, a
            // price of 850 or 1200 is reviewed and 1000 is not.
            if ((price >= MinPrice && price <= minPrice) || (price >= maxPrice && price <= MaxPrice))
            {
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// 获取需要审核的时间
        /// </summary>
        public int ReviewNeetTime
        {
            // Each table is scanned row by row for the first row whose column 0 equals the pet's
            // MeltQuality, the equipment's Character or the item's ItemQuality, and column 1 of
            // that row is returned. The result is 0 when no row matches or the data is missing.
            get
            {
                if (Type == 2)
                {
                    if (_petData != null)
                    {
                        for (int i = 0; i < ConfigExchangeGlobalTableVO.PetReviewPeriod.GetLength(0); i++)
                        {
                            if (_petData.MeltQuality == ConfigExchangeGlobalTableVO.PetReviewPeriod[i, 0])
                            {
                                return ConfigExchangeGlobalTableVO.PetReviewPeriod[i, 1];
                            }
                        }
                    }
                }
                else
                {
                    if (ItemData != null)
                    {
                        if (ItemData.isEquipItem())
                        {
                            EquipItem equip = ItemData as EquipItem;
                            for (int i = 0; i < ConfigExchangeGlobalTableVO.EquipReviewPeriod.GetLength(0); i++)
                            {
                                if (equip.Character == ConfigExchangeGlobalTableVO.EquipReviewPeriod[i, 0])
                                {
                                    return ConfigExchangeGlobalTableVO.EquipReviewPeriod[i, 1];
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < ConfigExchangeGlobalTableVO.ReviewPeriod.GetLength(0); i++)
                            {
                                if (ItemData.ItemQuality == ConfigExchangeGlobalTableVO.ReviewPeriod[i, 0])
                                {
                                    return ConfigExchangeGlobalTableVO.ReviewPeriod[i, 1];
                                }
                            }
                        }
                    }
                }

                return 0;
            }
        }
    }
}
