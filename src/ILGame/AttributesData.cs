/*
 * Keeps a character's numeric attributes as a map from ConfigDefinitionVO key to int value, filled
 * from protobuf KeyValueMap lists. The constructor that takes a list first seeds every known key
 * with 0 through Init and InitValue, then copies the list in with Update. From then on the key set
 * is fixed, because UpdateValue and SetAttrValue only overwrite keys already present and log the
 * rest. Reads go through getValue, which gives 0 for a missing key, and the named properties are
 * thin wrappers over it. IsUpdateValue and IsValueUp compare an incoming list with the stored
 * values, so a caller can run them before applying that list with Update.
 */
using ProtoVO;
using System.Collections.Generic;
using System.Linq;
using Zero;

namespace ILGame
{
    public class AttributesData
    {
        /// <summary>
        /// Returns the internal dictionary itself rather than a copy, so anything a caller writes
        /// or adds through Dic changes what every getter reads. A key added this way also escapes
        /// the fixed key set that UpdateValue relies on.
        /// </summary>
        public Dictionary<int, int> Dic { get { return mDic; } }
        /// <summary>
        /// Its key set is decided by Init, and values are replaced in place afterwards; nothing in
        /// this class removes a key once it is present.
        /// </summary>
        Dictionary<int, int> mDic = new Dictionary<int, int>();
        /// <summary>
        /// Leaves the map empty because Init is not called. On such an instance UpdateValue and
        /// SetAttrValue find no keys, so Update and Clone store nothing and every read returns 0
        /// and writes a log entry.
        /// </summary>
        public AttributesData() { }

        /// <summary>
        /// Decides which attribute keys this object can hold: each listed key gets an entry of 0,
        /// and only these keys can take values later.
        /// </summary>
        private void Init()
        {
            // A key must be in this array to be storable; a key left out is logged and dropped by
            // UpdateValue even when a server list carries it. Keys such as critHurt,
            // ReflectDamageRate and EquipPrizePoint have no named property below and can only be
            // read through GetValue or Dic.
            int[] allKeys = new int[] {
                ConfigDefinitionVO.vit,
                ConfigDefinitionVO.str,
                ConfigDefinitionVO.tgh,
                ConfigDefinitionVO.dex,

                ConfigDefinitionVO.fire,
                ConfigDefinitionVO.water,
                ConfigDefinitionVO.earth,
                ConfigDefinitionVO.wind,

                ConfigDefinitionVO.maxHp,
                ConfigDefinitionVO.hp,

                ConfigDefinitionVO.maxMp,
                ConfigDefinitionVO.mp,

                ConfigDefinitionVO.attack,
                ConfigDefinitionVO.attackRatio,

                ConfigDefinitionVO.def,
                ConfigDefinitionVO.defRatio,

                ConfigDefinitionVO.quick,
                ConfigDefinitionVO.quickRatio,

                ConfigDefinitionVO.charm,
                ConfigDefinitionVO.luck,

                ConfigDefinitionVO.hurtDefRatio,
                ConfigDefinitionVO.hurtDefValue,

                ConfigDefinitionVO.hurtRatio,
                ConfigDefinitionVO.hurtRatio4StatusAll,
                ConfigDefinitionVO.hurtValue,

                ConfigDefinitionVO.dodge,
                ConfigDefinitionVO.dodge_target,
                ConfigDefinitionVO.hitRight,

                ConfigDefinitionVO.counter,
                ConfigDefinitionVO.crit,

                ConfigDefinitionVO.mpCostDefRatio,

                ConfigDefinitionVO.restraintHurtRation,

                ConfigDefinitionVO.fly,
                ConfigDefinitionVO.flyDef,

                ConfigDefinitionVO.poison,
                ConfigDefinitionVO.poisonDef,

                ConfigDefinitionVO.paralysis,
                ConfigDefinitionVO.paralysisDef,

                ConfigDefinitionVO.sleep,
                ConfigDefinitionVO.sleepDef,

                ConfigDefinitionVO.stone,
                ConfigDefinitionVO.stoneDef,
                ConfigDefinitionVO.stone_coin,

                ConfigDefinitionVO.drunk,
                ConfigDefinitionVO.drunkDef,

                ConfigDefinitionVO.confusion,
                ConfigDefinitionVO.confusionDef,

                ConfigDefinitionVO.silence,
                ConfigDefinitionVO.silenceDef,

                ConfigDefinitionVO.earth_field,
                ConfigDefinitionVO.water_field,
                ConfigDefinitionVO.fire_field,
                ConfigDefinitionVO.wind_field,

                ConfigDefinitionVO.diamond,
                ConfigDefinitionVO.diamond_bind,
                ConfigDefinitionVO.power,
                ConfigDefinitionVO.point,
                ConfigDefinitionVO.ticket,

                ConfigDefinitionVO.money,
                ConfigDefinitionVO.exp,
                ConfigDefinitionVO.reputation,
                ConfigDefinitionVO.clanMoney,
                ConfigDefinitionVO.clanPower,
                ConfigDefinitionVO.clanReputation,

                ConfigDefinitionVO.shop_jifeng,
                ConfigDefinitionVO.shell,
                ConfigDefinitionVO.rifle_point,

                ConfigDefinitionVO.petBindPoint,
                ConfigDefinitionVO.petProperPoint,
                ConfigDefinitionVO.freepoint,

                ConfigDefinitionVO.enemy_by,
                ConfigDefinitionVO.move_encount,

                ConfigDefinitionVO.Capture,

                ConfigDefinitionVO.debugPetByRate,
                ConfigDefinitionVO.combo,
                ConfigDefinitionVO.maxHpRatio,
                ConfigDefinitionVO.MagicSpeed,
                ConfigDefinitionVO.ItemSpeed,
                ConfigDefinitionVO.AttackSpeed,
                ConfigDefinitionVO.LossBloodration,
                ConfigDefinitionVO.loyal,
                ConfigDefinitionVO.CollectionPoint,
                ConfigDefinitionVO.SpecialCollectionPoint,
                ConfigDefinitionVO.LightElves,
                ConfigDefinitionVO.DarkElf,
                ConfigDefinitionVO.WarOrder,
                ConfigDefinitionVO.ZhanLiPoints,
                ConfigDefinitionVO.PlayAroundKey,
                ConfigDefinitionVO.RongYu,
                ConfigDefinitionVO.hpPool,
                ConfigDefinitionVO.mpPool,
                ConfigDefinitionVO.RotatePrizePoint,
                ConfigDefinitionVO.ReflectDamageRate,
                ConfigDefinitionVO.BatterRate,
                ConfigDefinitionVO.earth_reduction,
                ConfigDefinitionVO.water_reduction,
                ConfigDefinitionVO.fire_reduction,
                ConfigDefinitionVO.wind_reduction,
                ConfigDefinitionVO.hitRightMaxAdd,
                ConfigDefinitionVO.dodgeMaxAdd,
                ConfigDefinitionVO.hurtRatio4StatusAllReduce,
                ConfigDefinitionVO.critHurt,
                ConfigDefinitionVO.counterHurt,
                ConfigDefinitionVO.batterHurt,
                ConfigDefinitionVO.IgnoreConfusionDef,
                ConfigDefinitionVO.IgnoreAllDef,
                ConfigDefinitionVO.IgnoreDrunkDef,
                ConfigDefinitionVO.IgnoreParalysisDef,
                ConfigDefinitionVO.IgnorePoisonDef,
                ConfigDefinitionVO.IgnoreSleepDef,
                ConfigDefinitionVO.IgnoreStoneDef,
                ConfigDefinitionVO.NoviceMissionPoint,
                ConfigDefinitionVO.AdvanceMissionPoint,
                ConfigDefinitionVO.CarnivalLotteryPoint,
                ConfigDefinitionVO.EarthFieldPowReduce,
                ConfigDefinitionVO.WaterFieldPowReduce,
                ConfigDefinitionVO.FireFieldPowReduce,
                ConfigDefinitionVO.WindFieldPowReduce,
                ConfigDefinitionVO.EquipPrizePoint
            };


            for (int i = 0; i < allKeys.Length; i++)
            {
                // InitValue skips keys that are already present. If two constants share a value,
                // the loop therefore does not throw as Dictionary.Add would, and a second run of
                // Init keeps the stored values instead of zeroing them.
                InitValue(allKeys[i]);
            }
        }

        /// <summary>
        /// Shared read path for every property and for GetValue. A key absent from mDic is logged
        /// through Log.Zero1 and read as 0, so a caller cannot tell a missing key from a stored 0.
        /// </summary>
        int getValue(int key)
        {
            if (mDic.ContainsKey(key))
            {
                return mDic[key];
            }
            else
            {
                // This runs on each read of a missing key, so reading many properties on an empty
                // instance writes one log entry per read.
                Log.Zero1("获取不到角色属性值，id==" + key);
                return 0;
            }
        }

        /// <summary>
        /// Builds a fully keyed instance from a server attribute list. The list must not be null,
        /// because Update enumerates it directly.
        /// </summary>
        public AttributesData(Google.Protobuf.Collections.RepeatedField<ProtoVO.KeyValueMap> attributes)
        {
            // This must come before Update: without it mDic would be empty, and Update would log
            // and discard every entry.
            Init();

            Update(attributes);
        }

        /// <summary>
        /// Copies another instance's values into this one, key by key, through UpdateValue. Only
        /// keys this instance already holds are taken; keys found only in data are logged and
        /// skipped, and keys found only here keep their old values. A null argument does nothing.
        /// </summary>
        public void Clone(AttributesData data)
        {
            if (data == null)
            {
                return;
            }

            foreach (var item in data.Dic)
            {
                UpdateValue(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Reports whether the incoming list carries key with a value different from the stored
        /// one. Example: stored hp 50 and incoming hp 40 give true; a list without hp, or a null or
        /// empty list, gives false.
        /// </summary>
        public bool IsUpdateValue(Google.Protobuf.Collections.RepeatedField<ProtoVO.KeyValueMap> attributes, int key)
        {
            // The list is flattened into a new map on every call; a null result stands for a null
            // or empty list and is handled like a missing key.
            var dic = AttributesToDic(attributes);

            if (dic == null || !dic.ContainsKey(key))
            {
                return false;
            }

            // A key this object does not hold reads as 0 here, so any nonzero incoming value for
            // it counts as changed.
            if (getValue(key) != dic[key])
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same lookup as IsUpdateValue, but true only for a strict rise. Example: stored hp 50
        /// gives true for incoming 60 and false for 50 or 40.
        /// </summary>
        public bool IsValueUp(Google.Protobuf.Collections.RepeatedField<ProtoVO.KeyValueMap> attributes, int key)
        {
            var dic = AttributesToDic(attributes);

            if (dic == null || !dic.ContainsKey(key))
            {
                return false;
            }

            // An untracked key reads as 0, so a positive incoming value for it counts as a rise.
            if (getValue(key) < dic[key])
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 一次更新完
        /// </summary>
        public void Update(Google.Protobuf.Collections.RepeatedField<ProtoVO.KeyValueMap> attributes, bool isUpdate = false)
        {
            // The keys are snapshotted into a list so the zeroing loop writes values without
            // enumerating the dictionary it is changing.
            var allKeys = mDic.Keys.ToList();
            // With isUpdate true, every stored value is reset to 0 first, so the list is taken as
            // the full state and an attribute left out of it ends at 0. With the default false,
            // attributes missing from the list keep their previous values. Example: stored hp 50
            // and mp 30 with list {hp 40} give hp 40, mp 0 when true, and hp 40, mp 30 when false.
            if (isUpdate)
            {
                for (int i = 0; i < allKeys.Count; i++)
                {
                    var key = allKeys[i];
                    UpdateValue(key, 0);
                }
            }

            // Entries are applied in list order, so for a key repeated in the list the last value
            // wins. Keys outside the fixed set are logged by UpdateValue and ignored.
            foreach (var item in attributes)
            {
                UpdateValue(item.AttrKey, item.AttrValue);
            }
        }

        /// <summary>
        /// Flattens a KeyValueMap list into a new dictionary without touching mDic; IsUpdateValue
        /// and IsValueUp read their incoming values from it.
        /// </summary>
        public Dictionary<int, int> AttributesToDic(Google.Protobuf.Collections.RepeatedField<ProtoVO.KeyValueMap> attributes)
        {
            // Null and empty lists both give null rather than an empty map, so every caller has to
            // check the result for null.
            if (attributes == null || attributes.Count == 0)
            {
                return null;
            }

            Dictionary<int, int> attrDic = new Dictionary<int, int>();
            // Example: entries (5,10) then (5,20) produce {5:20}. The later value replaces the
            // earlier one, so a duplicate key does not make Add throw.
            foreach (var item in attributes)
            {
                // 已存在则覆盖，否则添加
                if (attrDic.ContainsKey(item.AttrKey))
                {
                    attrDic[item.AttrKey] = item.AttrValue;
                }
                else
                {
                    attrDic.Add(item.AttrKey, item.AttrValue);
                }
            }

            return attrDic;
        }



        /// <summary>
        /// Public route to SetAttrValue. Like UpdateValue it only overwrites an existing key, but
        /// an unknown key is reported through Log.ZeroError instead of Log.Zero1.
        /// </summary>
        public void UpdateAttrByType(int type, int value)
        {
            SetAttrValue(type, value);
        }

        /// <summary>
        /// 初始加点的时候使用
        /// </summary>
        /// <param name="type"></param>
        /// <param name="value"></param>
        private void SetAttrValue(int type, int value)
        {
            if (mDic.ContainsKey(type))
            {
                mDic[type] = value;
            }
            else
            {
                // The key is not added, so the value passed in is discarded.
                Log.ZeroError("SetAttrValue cant found key==" + type);
            }
        }

        /// <summary>
        /// Reads through getValue, so an unknown type returns 0 and is logged.
        /// </summary>
        public int GetValue(int type, int defaultValue = 0)
        {
            return getValue(type);
        }

        /// <summary>
        /// Adds the key with 0 only when it is absent; an existing value stays as it is.
        /// </summary>
        private void InitValue(int key)
        {
            if (!mDic.ContainsKey(key))
            {
                mDic.Add(key, 0);
            }
        }

        /// <summary>
        /// Overwrites an existing key only; a key outside the set made by Init is logged through
        /// Log.Zero1 and not added, which keeps the key set fixed after construction. Update, its
        /// zeroing step and Clone all write through here.
        /// </summary>
        public void UpdateValue(int key, int value)
        {
            if (mDic.ContainsKey(key))
            {
                mDic[key] = value;
            }
            else
            {
                Log.Zero1("找不到更新的角色属性值，id==" + key);
            }
        }

        /// <summary>
        /// vit 体力
        /// </summary>
        public int Vit { get { return getValue(ConfigDefinitionVO.vit); } }

        /// <summary>
        /// str 体质
        /// </summary>
        public int Str { get { return getValue(ConfigDefinitionVO.str); } }

        /// <summary>
        /// tgh 力量
        /// </summary>
        public int Tgh { get { return getValue(ConfigDefinitionVO.tgh); } }

        /// <summary>
        /// dex 智力
        /// </summary>
        public int Dex { get { return getValue(ConfigDefinitionVO.dex); } }

        /// <summary>
        /// earth 地修
        /// </summary>
        public int Earth { get { return getValue(ConfigDefinitionVO.earth); } }

        /// <summary>
        /// water 水修
        /// </summary>
        public int Water { get { return getValue(ConfigDefinitionVO.water); } }

        /// <summary>
        /// fire 火修
        /// </summary>
        public int Fire { get { return getValue(ConfigDefinitionVO.fire); } }

        /// <summary>
        /// wind 风修
        /// </summary>
        public int Wind { get { return getValue(ConfigDefinitionVO.wind); } }

        /// <summary>
        /// 最大生命值 MaxHp
        /// </summary>
        public int MaxHp { get { return getValue(ConfigDefinitionVO.maxHp); } }

        /// <summary>
        /// 生命值 Hp
        /// </summary>
        public int Hp { get { return getValue(ConfigDefinitionVO.hp); } }

        /// <summary>
        /// 最大魔法值 MaxMp
        /// </summary>
        public int MaxMp { get { return getValue(ConfigDefinitionVO.maxMp); } }
        /// <summary>
        /// 魔法值 Mp
        /// </summary>
        public int Mp { get { return getValue(ConfigDefinitionVO.mp); } }

        /// <summary>
        /// 攻击力 Attack
        /// </summary>
        public int Attack { get { return getValue(ConfigDefinitionVO.attack); } }
        /// <summary>
        /// 攻击力加成百分比 AttackRatio
        /// </summary>
        public int AttackRatio { get { return getValue(ConfigDefinitionVO.attackRatio); } }

        /// <summary>
        /// 防御力 Def
        /// </summary>
        public int Def { get { return getValue(ConfigDefinitionVO.def); } }
        /// <summary>
        /// 防御力加成百分比 DefRatio
        /// </summary>
        public int DefRatio { get { return getValue(ConfigDefinitionVO.defRatio); } }

        /// <summary>
        /// 速度 Quick
        /// </summary>
        public int Quick { get { return getValue(ConfigDefinitionVO.quick); } }
        /// <summary>
        /// 速度加成 QuickRatio
        /// </summary>
        public int QuickRatio { get { return getValue(ConfigDefinitionVO.quickRatio); } }

        /// <summary>
        /// 灵力 Charm
        /// </summary>
        public int Charm { get { return getValue(ConfigDefinitionVO.charm); } }

        /// <summary>
        /// luck 运气
        /// </summary>
        public int Luck { get { return getValue(ConfigDefinitionVO.luck); } }

        /// <summary>
        /// 伤害加成比 HurtRatio
        /// </summary>
        public int HurtRatio { get { return getValue(ConfigDefinitionVO.hurtRatio); } }
        /// <summary>
        /// 伤害统一减比 HurtDefRatio
        /// </summary>
        public int HurtDefRatio { get { return getValue(ConfigDefinitionVO.hurtDefRatio); } }

        /// <summary>
        /// 伤害加成数值 HurtValue
        /// </summary>
        public int HurtValue { get { return getValue(ConfigDefinitionVO.hurtValue); } }
        /// <summary>
        /// 伤害统一减免数值 HurtDefValue
        /// </summary>
        public int HurtDefValue { get { return getValue(ConfigDefinitionVO.hurtDefValue); } }

        /// <summary>
        /// 闪避 Dodge
        /// </summary>
        public int Dodge { get { return getValue(ConfigDefinitionVO.dodge); } }
        /// <summary>
        /// 闪避(目标)Dodge_Target
        /// </summary>
        public int DodgeTarget { get { return getValue(ConfigDefinitionVO.dodge_target); } }

        /// <summary>
        /// 命中 HitRight
        /// </summary>
        public int HitRight { get { return getValue(ConfigDefinitionVO.hitRight); } }
        /// <summary>
        /// 反击 Counter
        /// </summary>
        public int Counter { get { return getValue(ConfigDefinitionVO.counter); } }

        /// <summary>
        /// 会心 Crit
        /// </summary>
        public int Crit { get { return getValue(ConfigDefinitionVO.crit); } }

        /// <summary>
        /// 法术防御MP消耗百分比  MpCostDefRatio
        /// </summary>
        public int MpCostDefRatio { get { return getValue(ConfigDefinitionVO.mpCostDefRatio); } }

        /// <summary>
        /// 属性相克伤害修改百分比 RestraintHurtRation
        /// </summary>
        public int RestraintHurtRation { get { return getValue(ConfigDefinitionVO.restraintHurtRation); } }

        /// <summary>
        /// 飞行概率 Fly
        /// </summary>
        public int Fly { get { return getValue(ConfigDefinitionVO.fly); } }
        /// <summary>
        /// 飞行抗性 FlyDef
        /// </summary>
        public int FlyDef { get { return getValue(ConfigDefinitionVO.flyDef); } }

        /// <summary>
        /// 多状态下的攻击伤害 HurtRatio4StatusAll
        /// </summary>
        public int HurtRatio4StatusAll { get { return getValue(ConfigDefinitionVO.hurtRatio4StatusAll); } }

        /// <summary>
        /// 中毒概率 Poison
        /// </summary>
        public int Poison { get { return getValue(ConfigDefinitionVO.poison); } }
        /// <summary>
        /// 毒抗性 PoisonDef
        /// </summary>
        public int PoisonDef { get { return getValue(ConfigDefinitionVO.poisonDef); } }

        /// <summary>
        /// 麻痹概率 Paralysis
        /// </summary>
        public int Paralysis { get { return getValue(ConfigDefinitionVO.paralysis); } }
        /// <summary>
        /// 麻痹抗性 ParalysisDef
        /// </summary>
        public int ParalysisDef { get { return getValue(ConfigDefinitionVO.paralysisDef); } }

        /// <summary>
        /// 睡眠概率 Sleep
        /// </summary>
        public int Sleep { get { return getValue(ConfigDefinitionVO.sleep); } }
        /// <summary>
        /// 睡眠抗性 SleepDef
        /// </summary>
        public int SleepDef { get { return getValue(ConfigDefinitionVO.sleepDef); } }

        /// <summary>
        /// 石化概率 Stone
        /// </summary>
        public int Stone { get { return getValue(ConfigDefinitionVO.stone); } }
        /// <summary>
        /// 石化抗性 StoneDef
        /// </summary>
        public int StoneDef { get { return getValue(ConfigDefinitionVO.stoneDef); } }

        /// <summary>
        /// 醉酒概率 Drunk
        /// </summary>
        public int Drunk { get { return getValue(ConfigDefinitionVO.drunk); } }
        /// <summary>
        /// 醉酒抗性 DrunkDef
        /// </summary>
        public int DrunkDef { get { return getValue(ConfigDefinitionVO.drunkDef); } }

        /// <summary>
        /// 混乱概率 Confusion
        /// </summary>
        public int Confusion { get { return getValue(ConfigDefinitionVO.confusion); } }
        /// <summary>
        /// 混乱抗性 ConfusionDef
        /// </summary>
        public int ConfusionDef { get { return getValue(ConfigDefinitionVO.confusionDef); } }

        /// <summary>
        /// 沉默概率 Silence
        /// </summary>
        public int Silence { get { return getValue(ConfigDefinitionVO.silence); } }
        /// <summary>
        /// 沉默抗性 SilenceDef
        /// </summary>
        public int SilenceDef { get { return getValue(ConfigDefinitionVO.silenceDef); } }

        /// <summary>
        /// 地场 EarthField
        /// </summary>
        public int EarthField { get { return getValue(ConfigDefinitionVO.earth_field); } }
        /// <summary>
        /// 水场 WaterField
        /// </summary>
        public int WaterField { get { return getValue(ConfigDefinitionVO.water_field); } }
        /// <summary>
        /// 火场 FireField
        /// </summary>
        public int FireField { get { return getValue(ConfigDefinitionVO.fire_field); } }
        /// <summary>
        /// 风场 WindField
        /// </summary>
        public int WindField { get { return getValue(ConfigDefinitionVO.wind_field); } }

        /// <summary>
        /// 充值钻 Diamond
        /// </summary>
        public int Diamond { get { return getValue(ConfigDefinitionVO.diamond); } }

        /// <summary>
        /// 绑定钻 DiamondBind
        /// </summary>
        public int DiamondBind { get { return getValue(ConfigDefinitionVO.diamond_bind); } }

        /// <summary>
        /// 点卡 Ticket
        /// </summary>
        public int Ticket { get { return getValue(ConfigDefinitionVO.ticket); } }

        /// <summary>
        /// 体力值 Point
        /// </summary>
        public int Point { get { return getValue(ConfigDefinitionVO.point); } }

        /// <summary>
        /// 蓝金币 StoneCoin
        /// </summary>
        public int StoneCoin { get { return getValue(ConfigDefinitionVO.stone_coin); } }

        /// <summary>
        /// 声望 Reputation
        /// </summary>
        public int Reputation { get { return getValue(ConfigDefinitionVO.reputation); } }

        /// <summary>
        /// 活力 Power
        /// </summary>
        public int Power { get { return getValue(ConfigDefinitionVO.power); } }

        /// <summary>
        /// 金币 Money
        /// </summary>
        public int Money { get { return getValue(ConfigDefinitionVO.money); } }

        /// <summary>
        /// 战队经验 ClanMoney
        /// </summary>
        public int ClanMoney { get { return getValue(ConfigDefinitionVO.clanMoney); } }

        /// <summary>
        /// 战队声望 ClanReputation
        /// </summary>
        public int ClanReputation { get { return getValue(ConfigDefinitionVO.clanReputation); } }

        /// <summary>
        /// 战队活力 ClanPower
        /// </summary>
        public int ClanPower { get { return getValue(ConfigDefinitionVO.clanPower); } }

        /// <summary>
        /// ShopJifeng 积分
        /// </summary>
        public int ShopJifeng { get { return getValue(ConfigDefinitionVO.shop_jifeng); } }

        /// <summary>
        /// 积分 RiflePoint
        /// </summary>
        public int RiflePoint { get { return getValue(ConfigDefinitionVO.rifle_point); } }

        /// <summary>
        /// 魔贝 Shell
        /// </summary>
        public int Shell { get { return getValue(ConfigDefinitionVO.shell); } }

        /// <summary>
        /// 宠物绑定点
        /// </summary>
        public int PetBindPoint { get { return getValue(ConfigDefinitionVO.petBindPoint); } }

        /// <summary>
        /// 宠物基础点
        /// </summary>
        public int PetProperPoint { get { return getValue(ConfigDefinitionVO.petProperPoint); } }

        /// <summary>
        /// 经验 Exp
        /// </summary>
        public int Exp { get { return getValue(ConfigDefinitionVO.exp); } }

        /// <summary>
        /// 自由点数 Freepoint
        /// </summary>
        public int Freepoint { get { return getValue(ConfigDefinitionVO.freepoint); } }

        /// <summary>
        /// 遇敌率 EnemyBy
        /// </summary>
        public int EnemyBy { get { return getValue(ConfigDefinitionVO.enemy_by); } }
        /// <summary>
        /// 移动触发遇敌 MoveEncount
        /// </summary>
        public int MoveEncount { get { return getValue(ConfigDefinitionVO.move_encount); } }

        /// <summary>
        /// 捕获率 Capture
        /// </summary>
        public int Capture { get { return getValue(ConfigDefinitionVO.Capture); } }


        /// <summary>
        /// 调试用宠物捕获率 DebugPetByRate
        /// </summary>
        public int DebugPetByRate { get { return getValue(ConfigDefinitionVO.debugPetByRate); } }

        /// <summary>
        /// 连击Combo
        /// </summary>
        public int Combo { get { return getValue(ConfigDefinitionVO.combo); } }

        /// <summary>
        /// 生命上限比 MaxHpRatio
        /// </summary>
        public int MaxHpRatio { get { return getValue(ConfigDefinitionVO.maxHpRatio); } }

        /// <summary>
        /// 法术速度 MagicSpeed
        /// </summary>
        public int MagicSpeed { get { return getValue(ConfigDefinitionVO.MagicSpeed); } }

        /// <summary>
        /// 道具速度 ItemSpeed
        /// </summary>
        public int ItemSpeed { get { return getValue(ConfigDefinitionVO.ItemSpeed); } }

        /// <summary>
        /// 攻击速度 AttackSpeed
        /// </summary>
        public int AttackSpeed { get { return getValue(ConfigDefinitionVO.AttackSpeed); } }

        /// <summary>
        /// 损血比率 LossBloodration
        /// </summary>
        public int LossBloodration { get { return getValue(ConfigDefinitionVO.LossBloodration); } }

        /// <summary>
        /// 光之精灵 LightElves
        /// </summary>
        public int LightElves { get { return getValue(ConfigDefinitionVO.LightElves); } }

        /// <summary>
        /// 暗之精灵 DarkElf
        /// </summary>
        public int DarkElf { get { return getValue(ConfigDefinitionVO.DarkElf); } }

        /// <summary>
        /// 荣誉 RongYu
        /// </summary>
        public int RongYu { get { return getValue(ConfigDefinitionVO.RongYu); } }

        /// <summary>
        /// 生命池 HpPool
        /// </summary>
        public int HpPool { get { return getValue(ConfigDefinitionVO.hpPool); } }

        /// <summary>
        /// 魔法池 MpPool
        /// </summary>
        public int MpPool { get { return getValue(ConfigDefinitionVO.mpPool); } }
    }
}
