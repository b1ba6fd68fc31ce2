/*
 * Models one inventory item on the client. Item holds the identity, count, binding, category and
 * extra attributes that the server sends as protobuf messages or as JSON. EquipItem adds equipment
 * stats, enchantments, gems and staging data on top of it. Display and rule queries such as name,
 * level text, usability, sale, battle use and the red dot are answered on demand by looking up
 * config tables through HotSingleton managers keyed by configid. The category is always derived as
 * configid % 10 and decides which table a query reads, so every setter of configid recomputes it.
 * Cached config fields refresh themselves when their id no longer matches configid, so no separate
 * invalidation call is needed.
 */
using LitJson;
using System;
using System.Collections.Generic;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// Mutable state of a single item, changed in place through the Update* methods so the same
    /// instance can be refreshed by later server messages.
    /// </summary>
    public class Item
    {
        /// <summary>
        /// Instance id. UpdateItem(int, int, int) fills it with the config id, so items built that
        /// way carry their config id here until UpdateId or UpdateItem(Item) sets another value.
        /// </summary>
        private int id;
        /// <summary>
        /// Slot position. UpdateItem(int, int, int) resets it to 0, and EquipItem exposes it cast
        /// to EquipPos.
        /// </summary>
        protected int index;
        /// <summary>
        /// Key for every config lookup in this class. Change it only through UpdateConfigId or an
        /// UpdateItem overload so that category is recomputed with it.
        /// </summary>
        private int configid;
        private int count;
        public int Time;
        private int bind;
        /// <summary>
        /// Always configid % 10; for example configid 120347 gives category 7. It is compared
        /// against ConfigCategoryVO constants to choose which config table a query reads.
        /// </summary>
        private int category;
        /// <summary>
        /// Set only by UpdateEquipState; the value 1 is the one that raises the wear-equip guide
        /// event.
        /// </summary>
        private int isEquip;
        private int equipIndex;

        /// <summary>
        /// Maps attribute key to value. Both UpdateItemAttri overloads clear it and refill it, so a
        /// later duplicate key overwrites an earlier one.
        /// </summary>
        Dictionary<int, int> itemAttrs = new Dictionary<int, int>();
        //升级材料
        private List<int> upgradeMaterials = new List<int>();

        /// <summary>
        /// Lazily filled by Config; the id comparison there refetches it after configid changes.
        /// </summary>
        private ConfigItemVO config;

        /// <summary>
        /// Filled by petEquipConfig with the same id check. The other pet-equip queries below call
        /// the manager directly and do not use this cache.
        /// </summary>
        private ConfigPetEquipVO petEquipconfig;

        /// <summary>
        /// Filled by EquipConfig, which GetArtifactLevel and EuqipIndex read.
        /// </summary>
        private ConfigEquipVO equipConfig;

        //神器配置
        private ConfigMythologyEquipVO mythologyEquipConfig;

        //宝石配置
        private ConfigJewelVO jewelCofig;

        /// <summary>
        /// 背包道具剩余时间
        /// </summary>
        public int RestTime { get; set; }
        public int Id
        {
            get => id;
        }

        public int Index
        {
            get { return index; }
        }

        public int ConfigId
        {
            get { return configid; }
        }

        public int Count
        {
            get => count;
        }

        public int Bind
        {
            get => bind;
        }
        /// <summary>
        /// Returns the live dictionary rather than a copy, so changes made by a caller show up in
        /// the item.
        /// </summary>
        public Dictionary<int, int> ItemAttrs
        {
            get
            {
                return itemAttrs;
            }
        }
        /// <summary>
        /// The protobuf overload of UpdateUpgradeMaterial stores flattened key/value pairs (keys at
        /// even indexes, values at odd ones). The JSON overload stores the array exactly as given.
        /// </summary>
        public List<int> UpgradeMaterials
        {
            get
            {
                return upgradeMaterials;
            }
        }

        public int Category
        {
            get => category;
        }

        public int IsEquip
        {
            get { return isEquip; }
        }

        /// <summary>
        /// Stays null until a skill book update supplies data. Once it is set, ItemName and
        /// Description switch to text formatted with the skill's details.
        /// </summary>
        private SkillBookItem skillBookItem = null;
        public SkillBookItem SkillBookItem
        {
            get
            {
                return skillBookItem;
            }
        }

        /// <summary>
        /// Refetches from ConfigItemMgr when nothing is cached or the cached row's id differs from
        /// configid, so a call after UpdateConfigId returns the new row. A missing row is logged
        /// for every category except pet equipment, because those rows live in ConfigPetEquipMgr
        /// instead. Each access while the row is missing repeats the lookup and the log.
        /// </summary>
        public ConfigItemVO Config
        {
            get
            {
                if (config == null || config.id != configid)
                {
                    config = HotSingleton<ConfigItemMgr>.Ins.getVO(configid);
                    if (config == null && category != ConfigCategoryVO.petEquip)
                        Zero.Log.ZeroError("not find configItem id error++++++++++++++" + configid);
                }

                return config;
            }
        }

        /// <summary>
        /// Uses the same refresh-on-id-mismatch cache as Config but writes no log when the row is
        /// missing; it returns null in that case.
        /// </summary>
        public ConfigPetEquipVO petEquipConfig
        {
            get
            {
                if (petEquipconfig == null || petEquipconfig.id != configid)
                {
                    petEquipconfig = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(configid);
                }

                return petEquipconfig;
            }
        }

        /// <summary>
        /// Same cache pattern against ConfigEquipMgr; returns null when the equip table has no row
        /// for configid.
        /// </summary>
        public ConfigEquipVO EquipConfig
        {
            get
            {
                if (equipConfig == null || equipConfig.id != configid)
                {
                    equipConfig = HotSingleton<ConfigEquipMgr>.Ins.getVO(configid);
                }

                return equipConfig;
            }
        }

        /// <summary>
        /// Non-zero only for equip-category items whose equip row has equipType 2, in which case it
        /// returns that row's level. Every other case returns 0.
        /// </summary>
        public int GetArtifactLevel
        {
            get
            {
                if (category == ConfigCategoryVO.equip)
                {
                    ConfigEquipVO con = EquipConfig;
                    if (con != null && con.equipType == 2)
                    {
                        return con.level;
                    }
                }

                return 0;
            }
        }

        //神器配置
        public ConfigMythologyEquipVO MythologyEquipConfig
        {
            // Same refresh-on-id-mismatch cache, backed by ConfigMythologyEquipMgr.
            get
            {
                if (mythologyEquipConfig == null || mythologyEquipConfig.id != configid)
                {
                    mythologyEquipConfig = HotSingleton<ConfigMythologyEquipMgr>.Ins.getVO(configid);
                }

                return mythologyEquipConfig;
            }
        }

        //宝石配置
        public ConfigJewelVO JewelConfig
        {
            // Same refresh-on-id-mismatch cache, backed by ConfigJewelMgr.
            get
            {
                if (jewelCofig == null || jewelCofig.id != configid)
                {
                    jewelCofig = HotSingleton<ConfigJewelMgr>.Ins.getVO(configid);
                }
                return jewelCofig;
            }
        }

        /// <summary>
        /// The pet-equip and pet branches read their own tables. Other categories use Config. If a
        /// pet or pet-equip row is missing, control falls through to the configid fallback at the
        /// end without trying Config.
        /// </summary>
        public string ItemName
        {
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                {
                    ConfigPetEquipVO petConfig = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(configid);
                    if (petConfig != null)
                    {
                        return petConfig.name.GetStringByLangID(true);
                    }
                }
                else if (category == ConfigCategoryVO.pet)
                {
                    ConfigEnemyBaseVO petbaseconfig = HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(configid);
                    if (petbaseconfig != null)
                    {
                        return petbaseconfig.name.GetStringByLangID(true);
                    }
                }
                else if (Config != null)
                {
                    if (skillBookItem != null)
                    {
                        // A skill book formats its name template with the skill name looked up
                        // from the book's SkillId.
                        return Config.name.FormatStringByLangID(HotSingleton<ConfigPetTalentSkillMgr>.Ins.getSkillName(skillBookItem.SkillId));
                    }

                    // For type 48, the name depends on upgradeMaterials[0] (the first key) and
                    // upgradeMaterials[1] (its value). The value is compared with
                    // ConfigAllControlVO.mythologyEquipRankUpNum, and when it is below that, one
                    // more language entry is appended.
                    if (ItemType == 48)
                    {
                        // 有星级更新材料配置
                        if (upgradeMaterials.Count > 1)
                        {
                            // 匹配星级
                            if (upgradeMaterials[1] >= ConfigAllControlVO.mythologyEquipRankUpNum)
                            {
                                // 满足星级
                                return Config.name.GetStringByLangID(true) + 72986.FormatStringByLangID(upgradeMaterials[0]);
                            }
                            else
                            {
                                // 不满足星级
                                return Config.name.GetStringByLangID(true) + 72986.FormatStringByLangID(upgradeMaterials[0]) + 72977.FormatStringByLangID();
                            }
                        }
                        else
                        {
                            // When no key/value pair is present, language entry 72976 is appended
                            // instead of the material text.
                            return Config.name.GetStringByLangID(true) + 72976.FormatStringByLangID();
                        }
                    }

                    return Config.name.GetStringByLangID(true);
                }

                // Shows the raw configid when no table yields a name, so an item with a missing
                // config still displays something.
                return configid.ToString();
            }
        }

        /// <summary>
        /// Pet equipment packs transmigration and level into a single useLevel[0] value, which is
        /// split using Global.LevelsPerTransmigration (L). For example, 2L + 5 is shown as (2, 5).
        /// </summary>
        public string UseLevelStr
        {
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                {
                    ConfigPetEquipVO petConfig = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(configid);
                    if (petConfig != null)
                    {
                        int level = petConfig.useLevel[0];
                        if (level % Global.LevelsPerTransmigration == 0)
                        {
                            // An exact multiple is shown as the full level of the previous
                            // transmigration, so 2L is shown as (1, L) instead of (2, 0).
                            return 30037.FormatStringByLangID(level / Global.LevelsPerTransmigration - 1, Global.LevelsPerTransmigration);
                        }
                        else
                        {
                            return 30037.FormatStringByLangID(level / Global.LevelsPerTransmigration, level % Global.LevelsPerTransmigration);
                        }

                    }
                }
                else if (Config != null)
                {
                    // Ordinary items have no transmigration part, so 0 is passed together with the
                    // config's minLevel.
                    return 30037.FormatStringByLangID(0, Config.minLevel);
                }

                // Used both for pet equipment without a row and for items without a config.
                return 30037.FormatStringByLangID(0, 0);
            }
        }

        public bool isCanUseLevel
        {
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                {
                    ConfigPetEquipVO petEquipConfig = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(configid);
                    if (petEquipConfig != null)
                    {
                        int level = petEquipConfig.useLevel[0];
                        // This uses the same packing as UseLevelStr. For a multiple of 140 the
                        // level part would be 0, so level 140 of the previous transmigration also passes.
                        int playerLv = level % Global.LevelsPerTransmigration;
                        int playerTransmigration = level / Global.LevelsPerTransmigration;

                        // For example, 280 passes with transmigration >= 2, or with (1, 140) as
                        // UseLevelStr shows for the same value.
                        if (level % 140 == 0)
                        {
                            return HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration >= playerTransmigration ||
                            (HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration == playerTransmigration - 1 &&
                            HotSingleton<PlayerModel>.Ins.PlayerData.Level >= 140);
                        }
                        else
                        {

                            // Outside exact multiples, both parts must be reached. For example, 2L
                            // + 5 needs a transmigration of at least 2 and a level of at least 5.
                            return HotSingleton<PlayerModel>.Ins.PlayerData.Transmigration >= playerTransmigration &&
                            HotSingleton<PlayerModel>.Ins.PlayerData.Level >= playerLv;
                        }
                    }
                }
                else if (Config != null)
                {
                    // Ordinary items compare only the player's level against minLevel;
                    // transmigration is ignored.
                    return HotSingleton<PlayerModel>.Ins.PlayerData.Level >= Config.minLevel;
                }

                // An item with no usable config never passes the level check.
                return false;
            }
        }

        //物品类型字符串
        public string ItemTypeStr
        {
            // A typeName of 0 counts as "no type name" and falls back to the generic language
            // entry 80186. A pet equip row that is missing falls back the same way.
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                {
                    ConfigPetEquipVO petConfig = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(configid);
                    if (petConfig != null && petConfig.typeName != 0)
                    {
                        return petConfig.typeName.GetStringByLangID(true);
                    }
                }
                else if (Config != null && Config.typeName != 0)
                {

                    return Config.typeName.GetStringByLangID(true);
                }

                return 80186.FormatStringByLangID();
            }
        }

        public string Description
        {
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                {
                    // This local variable shadows the config field; it holds the pet equip row
                    // looked up directly.
                    ConfigPetEquipVO config = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(configid);

                    if (config != null)
                        return config.description.FormatStringByLangID();

                }
                else if (Config != null)
                {
                    if (skillBookItem != null)
                    {
                        // A skill book fills its description template with text chosen by the
                        // book's skill id, quality and level.
                        return Config.description.FormatStringByLangID(HotSingleton<ConfigPetTalentSkillAttrMgr>.Ins.getDesc(skillBookItem.SkillId, skillBookItem.Quality, skillBookItem.Level));
                    }

                    return Config.description.FormatStringByLangID();
                }

                // Returns an empty string, not null, when neither table has a row.
                return "";
            }
        }

        public bool isCanUse()
        {

            // Pet equipment is never usable from here, whatever its config says.
            if (category == ConfigCategoryVO.petEquip)
                return false;

            // An item without a config is not usable.
            // factionName "0" means not usable.
            if (Config == null)
                return false;
            if (!Config.factionName.Equals("0"))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Because of integer division, an item is sellable only when its cost is at least 10. For
        /// example, cost 9 gives 0 and returns false, while cost 10 gives 1 and returns true.
        /// </summary>
        public bool isCanSale()
        {
            if (category == ConfigCategoryVO.petEquip)
                return false;
            else if (Config == null)
                return false;
            else
                return Config.cost / 10 > 0;
        }

        public bool isCanResolve()
        {
            // Depends only on whether the resolve table has a row for configid; the item's own
            // state is not checked.
            return HotSingleton<ConfigItemResolveMgr>.Ins.getVO(configid) != null;
        }

        //是否可用于战斗中
        public bool canUseInBattle()
        {
            if (category == ConfigCategoryVO.petEquip)
                return false;

            if (Config != null)
            {
                // The item's targetSelect id is looked up in two target tables.
                int targetId = Config.targetSelect;

                // The magic target table is checked first. When it has a row, that row's scene
                // decides and the general target table is not read. Scene 0 or 1 counts as usable
                // in battle.
                ConfigTargetVO config = BattleUtils.GetMagicTargetConfig(targetId);
                if (config != null)
                    return config.scene == 0 || config.scene == 1;

                config = HotSingleton<ConfigTargetMgr>.Ins.getVO(targetId);
                if (config != null)
                    return config.scene == 0 || config.scene == 1;
            }

            // With no config, or when neither table has the target, the answer falls back to
            // whether the item is equipment.
            return isEquipItem();
        }

        //是否可用于战斗中(仅物品)
        public bool canUseInBattleItem()
        {
            if (category == ConfigCategoryVO.petEquip)
                return false;

            if (Config != null)
            {
                int targetId = Config.targetSelect;

                ConfigTargetVO config = BattleUtils.GetMagicTargetConfig(targetId);
                if (config != null)
                    return config.scene == 0 || config.scene == 1;

                config = HotSingleton<ConfigTargetMgr>.Ins.getVO(targetId);
                if (config != null)
                    return config.scene == 0 || config.scene == 1;
            }

            // Same lookups as canUseInBattle, but the fallback is false, so only items with a
            // target row whose scene is 0 or 1 qualify.
            return false;
        }

        //是否可用于战斗中(仅装备)
        public bool canUseInBattleEquip()
        {
            if (category == ConfigCategoryVO.petEquip)
                return false;

            // Starts as true so equipment with no target row still passes. Both lookups always
            // run, and when both tables have a row, the general table's result is assigned last
            // and decides.
            bool inBattle = true;
            if (Config != null)
            {
                int targetId = Config.targetSelect;

                ConfigTargetVO config = BattleUtils.GetMagicTargetConfig(targetId);
                if (config != null)
                    inBattle = config.scene == 0 || config.scene == 1;

                config = HotSingleton<ConfigTargetMgr>.Ins.getVO(targetId);
                if (config != null)
                    inBattle = config.scene == 0 || config.scene == 1;
            }

            // Whatever the scene check says, only equip-category items can return true.
            return inBattle && isEquipItem();
        }

        public bool canSellInAuction()
        {
            // Only bind states 0 and 3 allow auction listing.
            if (bind == 0 || bind == 3)
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The slot index comes from a different place for each category: the pet equip row's
        /// equipIndex, the equip row's tab, or the item config's equipIndex. A missing row gives 0.
        /// </summary>
        public int EuqipIndex
        {
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                {
                    ConfigPetEquipVO petequipconfig = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(configid);
                    if (petequipconfig == null)
                    {
                        return 0;
                    }
                    return petequipconfig.equipIndex;
                }
                else if (category == ConfigCategoryVO.equip)
                {
                    if (EquipConfig == null)
                        return 0;
                    return EquipConfig.tab;
                }
                else
                {
                    if (Config == null)
                        return 0;
                    return Config.equipIndex;
                }
            }
        }

        /// <summary>
        /// Pet equipment reads its type from the pet equip table and every other category from
        /// Config. A missing row gives 0, and ItemName's type 48 check depends on this value.
        /// </summary>
        public int ItemType
        {
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                {
                    ConfigPetEquipVO petequipconfig = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(configid);
                    if (petequipconfig == null)
                    {
                        return 0;
                    }
                    return petequipconfig.type;
                }
                else
                {
                    if (Config == null)
                        return 0;
                    return Config.type;
                }
            }
        }

        /// <summary>
        /// Same table choice as ItemType; a missing row gives false.
        /// </summary>
        public bool ItemIsThesaurus
        {
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                {
                    ConfigPetEquipVO petequipconfig = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(configid);
                    if (petequipconfig == null)
                    {
                        return false;
                    }
                    return petequipconfig.isThesaurus;
                }
                else
                {
                    if (Config == null)
                        return false;
                    return Config.isThesaurus;
                }
            }
        }

        /// <summary>
        /// Same table choice as ItemType; a missing row gives icon 0.
        /// </summary>
        public int Icon
        {
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                {
                    ConfigPetEquipVO petequipconfig = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(configid);
                    if (petequipconfig == null)
                    {
                        return 0;
                    }
                    return petequipconfig.icon;
                }
                else
                {
                    if (Config == null)
                        return 0;
                    return Config.icon;
                }
            }
        }

        /// <summary>
        /// Same table choice as ItemType; a missing row gives quality 0.
        /// </summary>
        public int ItemQuality
        {
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                {
                    ConfigPetEquipVO petequipconfig = HotSingleton<ConfigPetEquipMgr>.Ins.getVO(configid);
                    if (petequipconfig == null)
                    {
                        return 0;
                    }
                    return petequipconfig.itemQuality;
                }
                else
                {
                    if (Config == null)
                        return 0;
                    return Config.itemQuality;
                }
            }
        }


        /// <summary>
        /// canCompose and canCooking both need canMergeFrom and are split by type 20, so at most
        /// one of them is true for a given item.
        /// </summary>
        public bool canCompose
        {
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                    return false;
                else if (Config == null)
                    return false;

                return Config.canMergeFrom && Config.type != 20;
            }
        }

        public bool canCooking
        {
            get
            {
                if (category == ConfigCategoryVO.petEquip)
                    return false;
                else if (Config == null)
                    return false;

                return Config.canMergeFrom && Config.type == 20;
            }
        }

        public bool isEquipItem()
        {
            return category == ConfigCategoryVO.equip;
        }

        public bool isPetEquip()
        {
            return category == ConfigCategoryVO.petEquip;
        }

        /// <summary>
        /// Every bind state except 4 allows exchange.
        /// </summary>
        public bool isExchange
        {
            get
            {
                return bind != 4;
            }
        }

        /// <summary>
        /// Holds the value from the last setItemRedDot call. It is not recomputed when the count or
        /// bag state changes until that method runs again.
        /// </summary>
        bool itemRedDot = false;
        public bool ItemRedDot
        {
            get
            {
                return itemRedDot;
            }
        }

        /// <summary>
        /// Clears the flag first, then sets it only for two specific item-category config ids, each
        /// compared against an extension cost.
        /// </summary>
        public void setItemRedDot()
        {
            itemRedDot = false;
            if (category == ConfigCategoryVO.item)
            {
                if (configid == ConfigAllControlVO.packgaeHouseItemId)
                {
                    if (HotSingleton<BagModel>.Ins.bagCurCellCount < HotSingleton<BagModel>.Ins.bagMaxCellCount)
                    {
                        int index = HotSingleton<BagModel>.Ins.bagAddNum;
                        // Column 1 of packageExtendCost holds the cost. The row is bagAddNum, the
                        // number of bag extensions already made, so the next extension's cost is
                        // compared with count. This only runs while the bag is below its maximum
                        // cell count.
                        int costCount = ConfigAllControlVO.packageExtendCost[index, 1];
                        itemRedDot = count >= costCount;
                    }
                }
                else if (configid == ConfigAllControlVO.getPetItemId)
                {
                    // The row index is how far the pet bag has grown beyond its base size getPet.
                    // Length / 2 is the number of rows in the two-column table. When the index is
                    // out of range, 999999 is used, so the dot appears only for a very large
                    // count.
                    int index = HotSingleton<PetModel>.Ins.returnAckUpDate().BagSize - ConfigAllControlVO.getPet;
                    int itemNum = 0;
                    if (index >= 0 && ConfigAllControlVO.petListExtendCost.Length / 2 > index)
                        itemNum = ConfigAllControlVO.petListExtendCost[index, 1];
                    else
                        itemNum = 999999;
                    itemRedDot = count >= itemNum;

                }
            }
        }

        /// <summary>
        /// Builds an item from config data alone: the id is set to the config id, the index is
        /// reset to 0, and category is derived. Attributes, materials and the skill book are left
        /// unchanged.
        /// </summary>
        public void UpdateItem(int _configId, int _count, int _bind)
        {
            id = _configId;
            index = 0;
            configid = _configId;
            count = _count;
            category = _configId % 10;
            bind = _bind;
        }
        /// <summary>
        /// Copies only id, index, configid, count and bind from another item, recomputing category.
        /// Attributes, materials, the skill book, the equip state and RestTime are not copied.
        /// </summary>
        public void UpdateItem(Item data)
        {
            id = data.Id;
            index = data.Index;
            configid = data.ConfigId;
            count = data.Count;
            category = configid % 10;
            bind = data.Bind;
        }

        public void UpdateId(int _id)
        {
            id = _id;
        }

        /// <summary>
        /// Keeps category in step with configid. The lazy config caches notice the change on their
        /// next access.
        /// </summary>
        public void UpdateConfigId(int _configid)
        {
            configid = _configid;
            category = configid % 10;
        }

        public void UpdateCount(int _count)
        {
            count = _count;
        }

        public void UpdateIndex(int _index)
        {
            index = _index;
        }

        public void UpdateBindState(int _bind)
        {
            bind = _bind;
        }


        /// <summary>
        /// Every call with 1 raises the wear-equip guide event with the current configid, including
        /// repeated calls, so configid must already be set.
        /// </summary>
        public void UpdateEquipState(int _isEquip)
        {
            isEquip = _isEquip;
            if (isEquip == 1)
            {
                HotSingleton<SpriteGuideModel>.Ins.HandleSpriteGuideEvent(
                    SpriteGuideType.WearEquip, configid, 0);
            }
        }

        /// <summary>
        /// Rebuilds from the message. An empty attribute list leaves the dictionary empty, and a
        /// repeated key keeps the last value.
        /// </summary>
        public void UpdateItemAttri(ProtoVO.PropItemInfo data)
        {
            itemAttrs.Clear();
            for (int i = 0; i < data.Attrs.Count; i++)
            {
                int key = data.Attrs[i].AttrKey;
                int value = data.Attrs[i].AttrValue;
                itemAttrs[key] = value;
            }
        }

        /// <summary>
        /// A null list leaves the materials empty. Each pair is flattened to its key followed by
        /// its value; for example, pairs (7,3) and (9,1) become [7,3,9,1].
        /// </summary>
        public void UpdateUpgradeMaterial(ProtoVO.PropItemInfo data)
        {
            upgradeMaterials.Clear();
            if (data.UpgradeMaterials == null) return;
            for (int i = 0; i < data.UpgradeMaterials.Count; i++)
            {
                int key = data.UpgradeMaterials[i].AttrKey;
                int value = data.UpgradeMaterials[i].AttrValue;
                upgradeMaterials.Add(key);
                upgradeMaterials.Add(value);
            }
        }

        /// <summary>
        /// Replaces all materials with a single pair, giving a list of exactly two entries.
        /// </summary>
        public void UpdateUpgradeMaterial(int key, int value)
        {
            upgradeMaterials.Clear();
            upgradeMaterials.Add(key);
            upgradeMaterials.Add(value);
        }

        /// <summary>
        /// Without a Book in the message, the current skill book stays as it was, which may be
        /// null. When a Book is present, an existing SkillBookItem is reused instead of replaced.
        /// </summary>
        public void UpdateSkillBookItem(ProtoVO.PropItemInfo data)
        {
            if (data.Book != null)
            {
                if (skillBookItem == null)
                {
                    skillBookItem = new SkillBookItem();
                }

                skillBookItem.setSkillBookItem(data.Book);
            }
        }

        /// <summary>
        /// Creates the skill book on first use and then overwrites all four of its values.
        /// </summary>
        public void UpdateSkillBookItem(int Skillid, int Level, int Exp, int Quality)
        {
            if (skillBookItem == null)
            {
                skillBookItem = new SkillBookItem();
            }

            skillBookItem.setSkillBookItem(Skillid, Level, Exp, Quality);
        }

        /// <summary>
        /// JSON object keys are strings and are parsed with int.Parse, which throws FormatException
        /// on a non-numeric key. Values are cast to int through LitJson's explicit conversion.
        /// </summary>
        public void UpdateItemAttri(JsonData data)
        {
            itemAttrs.Clear();
            foreach (string key in data.Keys)
            {
                int value = (int)data[key];
                itemAttrs[int.Parse(key)] = value;
            }
        }

        /// <summary>
        /// Stores the array values in their given order. ItemName reads indexes 0 and 1, so that
        /// order decides what it shows.
        /// </summary>
        public void UpdateUpgradeMaterial(JsonData data)
        {
            upgradeMaterials.Clear();
            for (int i = 0; i < data.Count; i++)
            {
                int value = (int)data[i];
                upgradeMaterials.Add(value);
            }
        }
    }

    /// <summary>
    /// Holds one equipment magic entry: a magic id and its MP cost. It is filled either from a
    /// protobuf key/value pair or from a JSON object.
    /// </summary>
    public class EquipMagicNewData
    {
        private int magic;
        public int Magic
        {
            get
            {
                return magic;
            }
        }

        private int magicCostMp;
        public int MagicCostMp
        {
            get
            {
                return magicCostMp;
            }
        }

        /// <summary>
        /// In UpdateEquip, the pair's AttrKey becomes the magic id and its AttrValue becomes the MP
        /// cost.
        /// </summary>
        public void updateData(int id, int magicCostMp)
        {
            magic = id;
            this.magicCostMp = magicCostMp;
        }

        /// <summary>
        /// Requires both the "Magic" and "MagicCostMp" keys holding integers.
        /// </summary>
        public void updateDataJson(JsonData data)
        {
            magic = (int)data["Magic"];
            magicCostMp = (int)data["MagicCostMp"];
        }
    }

    /// <summary>
    /// Equipment on top of Item. UpdateEquip is the protobuf path and refreshes everything at once;
    /// the set* and updateMessage methods are the JSON path and fill parts separately.
    /// </summary>
    public class EquipItem : Item
    {
        #region 装备属性
        /// <summary>
        /// Basic attributes, read through Attr and getAttrValueByKey.
        /// </summary>
        Dictionary<int, int> attr = new Dictionary<int, int>();
        /// <summary>
        /// 能力属性
        /// </summary>
        Dictionary<int, int> abilityAttrs = new Dictionary<int, int>();

        /// <summary>
        /// 神器固有属性
        /// </summary>
        Dictionary<int, int> mythologyFixedAttrs = new Dictionary<int, int>();

        /// <summary>
        /// 神器随机属性
        /// </summary>
        Dictionary<int, int> mythologyRandomAttrs = new Dictionary<int, int>();

        /// <summary>
        /// 神器炼化进度
        /// </summary>
        List<int> mythologyTrainProgress = new List<int>();

        /// <summary>
        /// 抗性
        /// </summary>
        Dictionary<int, int> resistanceAttrs = new Dictionary<int, int>();

        /// <summary>
        /// 装备伤害
        /// </summary>
        List<EquipMagicNewData> magic = new List<EquipMagicNewData>();
        /// <summary>
        /// 需要战寄
        /// </summary>
        List<int> campAttr = new List<int>();
        /// <summary>
        /// 装备附魔
        /// </summary>
        List<EquipEntryData> equipEntry = new List<EquipEntryData>();
        /// <summary>
        /// 宝石
        /// </summary>
        List<BagItem> jewels = new List<BagItem>();
        /// <summary>
        /// 洗练预览的属性
        /// </summary>
        ProtoVO.EquipResetInfo resetInfoStaging = new ProtoVO.EquipResetInfo();

        /// <summary>
        /// 精炼0时的内容
        /// </summary>
        List<EquipEntryData> equipEntryRefineStaging = new List<EquipEntryData>();

        /// <summary>
        /// Returns the live dictionary; callers see the contents of the latest update.
        /// </summary>
        public Dictionary<int, int> Attr
        {
            get { return attr; }
        }

        public Dictionary<int, int> AbilityAttrs
        {
            get
            {
                return abilityAttrs;
            }
        }

        public Dictionary<int, int> MythologyFixedAttrs
        {
            get
            {
                return mythologyFixedAttrs;
            }
        }

        public Dictionary<int, int> MythologyRandomAttrs
        {
            get
            {
                return mythologyRandomAttrs;
            }
        }

        public List<int> MythologyTrainProgress
        {
            get
            {
                return mythologyTrainProgress;
            }
        }

        public Dictionary<int, int> ResistanceAttrs
        {
            get
            {
                return resistanceAttrs;
            }
        }

        public List<EquipMagicNewData> Magic
        {
            get
            {
                return magic;
            }
        }

        //战斗力
        int score;
        public int Score
        {
            get
            {
                return score;
            }
        }
        int character;
        public int Character
        {
            get
            {
                return character;
            }
        }

        int featureArg;
        public int FeatureArg
        {
            get
            {
                return featureArg;
            }
        }

        public List<int> CampAttr
        {
            get
            {
                return campAttr;
            }
        }

        public List<EquipEntryData> EquipEntry
        {
            get
            {
                return equipEntry;
            }
        }

        public List<BagItem> Jewels
        {
            get
            {
                return jewels;
            }
        }

        /// <summary>
        /// Returns the reset staging object taken from the last UpdateEquip message, not a copy of
        /// it.
        /// </summary>
        public ProtoVO.EquipResetInfo EquipResetInfo
        {
            get
            {
                return resetInfoStaging;
            }
        }

        public List<EquipEntryData> EquipEntryRefineStaging
        {
            get
            {
                return equipEntryRefineStaging;
            }
        }
        #endregion

        string createName = "";
        public string CreateName
        {
            get
            {
                return createName;
            }
        }

        /// <summary>
        /// Casts the slot index to EquipPos, so UpdateIndex or UpdateEquip must run first for it to
        /// be meaningful.
        /// </summary>
        public EquipPos equipPos { get { return (EquipPos)Index; } }

        /// <summary>
        /// Applies a full equipment message. Each collection is cleared or reused and then rebuilt,
        /// so the result reflects this message only. isEquip defaults to 0, which means "not worn".
        /// </summary>
        public void UpdateEquip(ProtoVO.EquipItemInfo data,int isEquip=0)
        {
            UpdateId(data.Id);

            UpdateIndex(data.Index);

            // Sets configid, and with it category, before UpdateEquipState, which passes configid
            // to the guide event.
            UpdateConfigId(data.ConfigId);

            UpdateCount(data.Count);

            createName = data.Name;

            score = data.Score;

            featureArg = data.FeatureArg;

            UpdateBindState(data.Bind);

            UpdateEquipState(isEquip);

            resetInfoStaging = data.ResetInfoStaging;

            character = data.Character;

            #region 装备属性
           
            // The basic and resistance dictionaries are cleared here; the others are cleared right
            // before they are refilled below.
            attr.Clear();
            resistanceAttrs.Clear();

            RestTime = data.RestTime;

            //对象池管理server的数据结构
            if (magic.Count <= data.Magics.Count)
            {
                // Reuses existing entries when the list is not longer than the incoming one. For
                // example, 2 existing and 3 incoming means 2 are updated and 1 is appended, while
                // 3 existing and 1 incoming means the list is cleared and 1 is rebuilt.
                for (int i = 0; i < data.Magics.Count; i++)
                {
                    if (i < magic.Count)
                    {
                        magic[i].updateData(data.Magics[i].AttrKey, data.Magics[i].AttrValue);
                    }
                    else
                    {
                        var equipMagicNew = new EquipMagicNewData();
                        equipMagicNew.updateData(data.Magics[i].AttrKey, data.Magics[i].AttrValue);
                        magic.Add(equipMagicNew);
                    }
                }
            }
            else
            {
                magic.Clear();
                for (int i = 0; i < data.Magics.Count; i++)
                {
                    var equipMagicNew = new EquipMagicNewData();
                    equipMagicNew.updateData(data.Magics[i].AttrKey, data.Magics[i].AttrValue);
                    magic.Add(equipMagicNew);
                }
            }

            // For a repeated basic attribute key, the last value wins.
            for (int i = 0; i < data.BasicAttrs.Count; i++)
            {
                int key = data.BasicAttrs[i].AttrKey;
                int value = data.BasicAttrs[i].AttrValue;
                attr[key] = value;
            }
            abilityAttrs.Clear();

            //能力属性转字典时防止服务端下发的能力属性表中有属性重复的，改为属性值相加的方法
            for (int i = 0; i < data.AbilityAttrs.Count; i++)
            {
                int key = data.AbilityAttrs[i].AttrKey;
                int value = data.AbilityAttrs[i].AttrValue;

                // Repeated ability keys add up; for example, key 5 sent twice with 10 and 3 is
                // stored as 13.
                if (abilityAttrs.ContainsKey(key))
                {
                    abilityAttrs[key] += value;
                }
                else
                {
                    abilityAttrs[key] = value;
                }

            }

            mythologyFixedAttrs.Clear();
            mythologyRandomAttrs.Clear();
            mythologyTrainProgress.Clear();

            // Mythology fixed and random attributes keep the last value for a repeated key, unlike
            // ability attributes.
            for (int index = 0; index < data.MythologyFixedAttrs.Count; index++)
            {
                int key = data.MythologyFixedAttrs[index].AttrKey;
                int value = data.MythologyFixedAttrs[index].AttrValue;

                mythologyFixedAttrs[key] = value;
            }

            for (int index = 0; index < data.MythologyRandomAttrs.Count; index++)
            {
                var key = data.MythologyRandomAttrs[index].AttrKey;
                var value = data.MythologyRandomAttrs[index].AttrValue;

                mythologyRandomAttrs[key] = value;
            }

            // Train progress keeps the message's order and length.
            for (int index = 0; index < data.MythologyTrainProgress.Count; index++)
            {
                var value = data.MythologyTrainProgress[index];

                mythologyTrainProgress.Add(value);
            }

            for (int i = 0; i < data.ResistanceAttrs.Count; i++)
            {
                int key = data.ResistanceAttrs[i].AttrKey;
                int value = data.ResistanceAttrs[i].AttrValue;
                resistanceAttrs[key] = value;
            }

            campAttr.Clear();
            // Without a camp attribute, the list stays empty; otherwise it holds exactly [key,
            // value].
            if (data.CampAttr != null)
            {
                campAttr.Add(data.CampAttr.AttrKey);
                campAttr.Add(data.CampAttr.AttrValue);
            }

            // A shorter incoming list clears the enchantments, which are then rebuilt from it.
            if (data.EquipEntry.Count < equipEntry.Count)
            {
                equipEntry.Clear();
            }

            // Entries are reused in place while the list is no longer than the incoming one.
            if (equipEntry.Count <= data.EquipEntry.Count)
            {
                for (int i = 0; i < data.EquipEntry.Count; i++)
                {
                    if (i < equipEntry.Count)
                    {
                        equipEntry[i].setData(data.EquipEntry[i]);
                    }
                    else
                    {
                        EquipEntryData dataEntry = new EquipEntryData();
                        dataEntry.setData(data.EquipEntry[i]);
                        equipEntry.Add(dataEntry);
                    }
                }
            }
            // Gems follow the same reuse-or-rebuild rule as magic, so after this block the list
            // has the same count as the message.
            if (jewels.Count <= data.Jewels.Count)
            {
                for (int i = 0; i < data.Jewels.Count; i++)
                {
                    if (i < jewels.Count)
                    {
                        jewels[i].UpdateItem(data.Jewels[i]);
                    }
                    else
                    {
                        BagItem item = new BagItem();
                        item.UpdateItem(data.Jewels[i]);
                        jewels.Add(item);
                    }
                }
            }
            else
            {
                jewels.Clear();
                for (int i = 0; i < data.Jewels.Count; i++)
                {
                    BagItem item = new BagItem();
                    item.UpdateItem(data.Jewels[i]);
                    jewels.Add(item);
                }
            }

            if (data.EquipEntryRefineStaging.Count < equipEntryRefineStaging.Count)
            {
                equipEntryRefineStaging.Clear();
            }
            // The refine staging list is cleared when the incoming list is shorter, then updated
            // in place and extended to the incoming list.
            if (equipEntryRefineStaging.Count <= data.EquipEntryRefineStaging.Count)
            {
                for (int i = 0; i < data.EquipEntryRefineStaging.Count; i++)
                {
                    if (i < equipEntryRefineStaging.Count)
                    {
                        equipEntryRefineStaging[i].setData(data.EquipEntryRefineStaging[i]);
                    }
                    else
                    {
                        EquipEntryData dataEntry = new EquipEntryData();
                        dataEntry.setData(data.EquipEntryRefineStaging[i]);
                        equipEntryRefineStaging.Add(dataEntry);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Replaces the basic attributes from a JSON object with numeric string keys; a non-numeric
        /// key makes int.Parse throw.
        /// </summary>
        public void setAttr(JsonData data)
        {
            attr.Clear();
            foreach (string key in data.Keys)
            {
                int value = (int)data[key];
                attr[int.Parse(key)] = value;
            }
        }

        /// <summary>
        /// Same JSON pattern, applied to resistance attributes.
        /// </summary>
        public void setResistanceAttrs(JsonData data)
        {
            resistanceAttrs.Clear();
            foreach (string key in data.Keys)
            {
                int value = (int)data[key];
                resistanceAttrs[int.Parse(key)] = value;
            }
        }

        /// <summary>
        /// Same JSON pattern, applied to ability attributes. Values are assigned rather than summed
        /// as in UpdateEquip.
        /// </summary>
        public void setAbilityAttrsAttr(JsonData data)
        {
            abilityAttrs.Clear();
            foreach (string key in data.Keys)
            {
                int value = (int)data[key];
                abilityAttrs[int.Parse(key)] = value;
            }
        }

        /// <summary>
        /// Same JSON pattern, filling only the fixed mythology attributes.
        /// </summary>
        public void setMythologyAttrs(JsonData data)
        {
            mythologyFixedAttrs.Clear();
            foreach (string key in data.Keys)
            {
                int value = (int)data[key];
                mythologyFixedAttrs[int.Parse(key)] = value;
            }
        }

        /// <summary>
        /// Same JSON pattern, applied to the random mythology attributes.
        /// </summary>
        public void setMythologyRandomAttrs(JsonData data)
        {
            mythologyRandomAttrs.Clear();
            foreach (string key in data.Keys)
            {
                int value = (int)data[key];
                mythologyRandomAttrs[int.Parse(key)] = value;
            }
        }

        /// <summary>
        /// Expects a JSON array and keeps its order.
        /// </summary>
        public void setMythologyTrainProgress(JsonData data)
        {
            mythologyTrainProgress.Clear();
            for (int i = 0; i < data.Count; i++)
            {
                int value = (int)data[i];
                mythologyTrainProgress.Add(value);
            }
        }

        /// <summary>
        /// A null argument changes nothing. Otherwise the "Id", "Count", "Bind", "ConfigId", "Attr"
        /// and "ItemAttrs" keys are read. Index, equip state and the other collections are left
        /// unchanged.
        /// </summary>
        public void setPetEquipJsonBagItemData(JsonData jsonData)
        {
            if (jsonData == null) return;

            UpdateId((int)jsonData["Id"]);
            UpdateCount((int)jsonData["Count"]);
            UpdateBindState((int)jsonData["Bind"]);
            UpdateConfigId((int)jsonData["ConfigId"]);
            setAttr(jsonData["Attr"]);
            UpdateItemAttri(jsonData["ItemAttrs"]);
        }

        /// <summary>
        /// The JSON counterpart of the collection part of UpdateEquip. Each list is cleared and
        /// rebuilt with new objects instead of reusing entries, and every JsonData argument is
        /// iterated by Count, so each one must be a non-null array.
        /// </summary>
        public void updateMessage(JsonData _magic, int _score, int _featureArg, JsonData _campAttr, JsonData _equipEntry, JsonData _jewels, int _character, int _magicCostMp, string _createName)
        {
            score = _score;
            featureArg = _featureArg;
            character = _character;
            createName = _createName;
            campAttr.Clear();
            for (int i = 0; i < _campAttr.Count; i++)
            {
                int value = (int)_campAttr[i];
                campAttr.Add(value);
            }
            equipEntry.Clear();
            for (int i = 0; i < _equipEntry.Count; i++)
            {
                EquipEntryData data = new EquipEntryData();
                data.setDataJson(_equipEntry[i]);
                equipEntry.Add(data);
            }
            jewels.Clear();
            for (int i = 0; i < _jewels.Count; i++)
            {
                BagItem data = new BagItem();
                data.setJsonBagGemItemData(_jewels[i]);
                jewels.Add(data);
            }

            magic.Clear();
            for (int i = 0; i < _magic.Count; i++)
            {
                var equipMagicNew = new EquipMagicNewData();
                equipMagicNew.updateDataJson(_magic[i]);
                magic.Add(equipMagicNew);
            }
        }

        /// <summary>
        /// Returns 0 for a key that is absent, so a missing attribute looks the same as one stored
        /// as 0.
        /// </summary>
        public int getAttrValueByKey(int key)
        {
            if (!attr.ContainsKey(key))
                return 0;
            else
                return attr[key];
        }
    }
}
