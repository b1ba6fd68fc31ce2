/*
 * Client-side model for world bosses and the monsters tied to them, filled from server
 * acknowledgements. WorldBossModel keeps the boss list (WorldBossInfo), the live map monsters and
 * one selected boss's monster group (LiveWorldMonster), and per-type power data (BruteForceInfo
 * holding BruteForceAttri). The Set methods that take a server message clear their collection,
 * rebuild it from the message and raise a game event for the UI. WorldBossInfo and BruteForceAttri
 * read configuration through their properties on demand. SetWorldBossMonster relies on
 * SetWorldBossInfo having filled the boss list, since it indexes that list with SelectedBossID.
 */
using System;
using System.Collections.Generic;
using Zero;
using BrinoVex;
using ProtoVO;
using UnityEngine;
using static ILGame.ConfigDefinitionVO;

namespace ILGame
{
    /// <summary>
    /// One boss's server state plus config-derived views; SetData replaces the state and stamps
    /// updateTime so RemainTime can count down locally.
    /// </summary>
    public class WorldBossInfo
    {
        private int configId;              //BOSS基础信息
        private bool killed;              // 是否已被击败
        private int killTime;             //  击败时间
        /// <summary>
        /// Gets one entry per killer, appended by SetData.
        /// </summary>
        private List<int> killTimeList = new List<int>();
        private int state;                 // 解锁状态  KillStateEnum
        private bool unlocked;
        private int unlockTime;           // 解锁时间
        private int updateTime;
        /// <summary>
        /// Keyed by the kill record's position in the message, 0 to n-1.
        /// </summary>
        private Dictionary<int, List<SimplePlayerInfo>> killersDic = new Dictionary<int, List<SimplePlayerInfo>>();   // 击败玩家列表
        private List<SimplePlayerInfo> killersList = new List<SimplePlayerInfo>();   // 击败玩家列表
        public int ConfigId
        {
            get
            {
                return configId;
            }
        }

        public bool Killed
        {
            get { return killed; }
        }

        public int KillTime
        {
            get { return killTime; }
        }

        public List<int> KillTimeList
        {
            get { return killTimeList;  }
        }

        public int State
        {
            get { return state; }
        }

        public bool Unlocked
        {
            get { return unlocked; }
        }

        public int UnlockTime
        {
            get { return unlockTime; }
        }

        public string Name
        {
            get { return FGUIUtils.GetStringByLangID(ConfigWorldBossVo.bossName); }
        }

        public string Story
        {
            get { return FGUIUtils.GetStringByLangID(ConfigWorldBossVo.bossText); }
        }

        public int Status
        {
            // Codes: 0 killed; 1 unlocked with unlockTime at most the config minTime; 2 unlocked
            // with a larger unlockTime; 3 neither killed nor unlocked. Example: unlocked, not
            // killed, unlockTime 30 and minTime 60 gives 1, while unlockTime 90 gives 2.
            get
            {
                if (killed)
                {
                    return 0;
                }
                else
                {
                    if (unlocked && !killed && unlockTime <= ConfigWorldBossVo.minTime)
                    {
                        return 1;
                    }
                    else if (unlocked && !killed && unlockTime > ConfigWorldBossVo.minTime)
                    {
                        return 2;
                    }
                    else
                    {
                        return 3;
                    }
                }
                
            }
        }

        private List<Item> rewardList;
        public List<Item> RewardList
        {
            get
            {
                // The list is built once, on the first access where the mail config has
                // accessories; before that, or when it has none, null is returned. Each accessory
                // row supplies its first three values to Item.UpdateItem, and later config changes
                // are not picked up.
                ConfigMailVO configMail = HotSingleton<ConfigMailMgr>.Ins.getVO(ConfigWorldBossVo.firstClearReward);

                if (configMail != null && configMail.accessory.Count > 0)
                {
                    if(rewardList == null)
                    {
                        rewardList = new List<Item>();

                        for (int i = 0; i < configMail.accessory.Count; i++)
                        {
                            Item item = new Item();
                            item.UpdateItem(configMail.accessory[i][0], configMail.accessory[i][1], configMail.accessory[i][2]);

                            rewardList.Add(item);
                        }
                    }
                }

                return rewardList;
            }
        }

        private List<string> descList;
        public List<string> DescList
        {
            get
            {
                // Same build-once pattern from the worldText language ids; null while worldText is
                // empty.
                if(ConfigWorldBossVo.worldText.Count > 0)
                {
                    if(descList == null)
                    {
                        descList = new List<string>();

                        for (int i = 0; i < ConfigWorldBossVo.worldText.Count; i++)
                        {
                            descList.Add(FGUIUtils.GetStringByLangID(ConfigWorldBossVo.worldText[i]));
                        }
                    }
                }
                
                return descList;
            }
        }

        private List<ConfigEnemyBaseVO> petList;
        public List<ConfigEnemyBaseVO> PetList
        {
            get
            {
                // Built once from allUnlockPet in config order; each entry is whatever
                // ConfigEnemyBaseMgr.getVO returns for that id.
                if(ConfigWorldBossVo.allUnlockPet.Count > 0)
                {
                    if(petList == null)
                    {
                        petList = new List<ConfigEnemyBaseVO>();

                        for (int i = 0; i < ConfigWorldBossVo.allUnlockPet.Count; i++)
                        {
                            petList.Add(HotSingleton<ConfigEnemyBaseMgr>.Ins.getVO(ConfigWorldBossVo.allUnlockPet[i]));
                        }
                    }
                }

                return petList;
            }
        }

        public int RemainTime
        {
            get
            {
                // Counts down from the server-sent unlockTime by the server time elapsed since
                // SetData stamped updateTime. Example: unlockTime 600, updateTime 1000 and
                // ServerTime 1150 give 600 - 150 = 450; the value goes negative once elapsed time
                // exceeds unlockTime.
                return unlockTime - (HotSingleton<ZeroTimerManager>.Ins.ServerTime - updateTime);
            }
        }

        public Dictionary<int, List<SimplePlayerInfo>> KillersDic
        {
            get { return killersDic; }
        }

        public List<SimplePlayerInfo> KillersList
        {
            get
            {
                // Rebuilt into the same list object on every read, so a reference kept from an
                // earlier read changes too. Indexing KillersDic by 0 to Count-1 works because
                // SetData adds keys in that sequence; killers come out group by group in message
                // order.
                killersList.Clear();

                for (int i = 0; i < KillersDic.Count; i++)
                {
                    for (int j = 0; j < KillersDic[i].Count; j++)
                    {
                        SimplePlayerInfo info = KillersDic[i][j];
                        killersList.Add(info);
                    }
                }

                return killersList;
            }
        }

        public ConfigWorldBossVO ConfigWorldBossVo
        {
            get
            {
                // Looked up on every access rather than cached; a missing config is logged and
                // returned as null.
                ConfigWorldBossVO configWorldBossVO = HotSingleton<ConfigWorldBossMgr>.Ins.getVO(configId);

                if (configWorldBossVO == null)
                {
                    Log.Zero2("@@世界boss配置不存在,configId:" + configId);
                }

                return configWorldBossVO;
            }
        }

        public void SetData(PBWorldBossInfo pbData)
        {
            configId = pbData.ConfigId;
            killed = pbData.Killed;
            state = pbData.State;
            unlocked = pbData.Unlocked;
            unlockTime = pbData.UnlockTime;

            killersDic.Clear();

            // Each kill record becomes one list keyed by its index; its KillTime is appended to
            // KillTimeList once per killer, so a record with three killers adds the same time
            // three times.
            for (int i = 0; i < pbData.KillInfo.Count; i++)
            {
                List<SimplePlayerInfo> tempList = new List<SimplePlayerInfo>();

                for (int j = 0; j < pbData.KillInfo[i].Killers.Count; j++)
                {
                    SimplePlayerInfo info = new SimplePlayerInfo(pbData.KillInfo[i].Killers[j]);
                    tempList.Add(info);
                    KillTimeList.Add(pbData.KillInfo[i].KillTime);
                }
                killersDic.Add(i, tempList);
            }

            // Stamped after the fields, as the base time for RemainTime.
            updateTime = HotSingleton<ZeroTimerManager>.Ins.ServerTime;
        }
    }

    /// <summary>
    /// One monster entry on the world map or in a boss's group. Each SetData overload fills only
    /// its own fields: the live overload leaves level, count and jumpMap untouched, the group
    /// overload leaves x, y and endTime. SetDefaultData builds a placeholder from config.
    /// </summary>
    public class LiveWorldMonster
    {
        private int mapId;                                    //场景的唯一id
        private int x;                                        //世界地图的x坐标
        private int y;                                        //世界地图的y坐标
        private long endTime;                                 //结束时间
        private int npcId;                                    //场景id
        private int level;                                    //boss物品的等级
        private int count;                                    //  击杀数量
        private int jumpMap;                  //唯一跳转地图id
        private long serverRefreshTime;                 // 世界boss，怪物刷新时间精确时间戳。

        /// <summary>
        /// 场景的唯一id
        /// </summary>
        public int MapId
        {
            get { return mapId; }
        }

        /// <summary>
        /// 世界地图的x坐标
        /// </summary>
        public int X
        {
            get { return x; }
        }

        /// <summary>
        /// 世界地图的y坐标
        /// </summary>
        public int Y
        {
            get { return y; }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public long EndTime
        {
            get { return endTime; }
        }

        /// <summary>
        /// 场景id
        /// </summary>
        public int NpcId
        {
            get { return npcId; }
        }

        public int Level
        {
            get { return level; }
        }

        public int Count
        {
            get { return count; }
        }

        public int JumpMap
        {
            get { return jumpMap; }
        }

        public long ServerRefreshTime
        {
            get { return serverRefreshTime; }
            // Written by SetWorldBossMonster from the refresh entry whose NpcId matches; 0 when
            // none matched.
            set { serverRefreshTime = value;  }
        }

        public void SetData(PBLiveWorldMonster pbData)
        {
            mapId = pbData.MapId;
            x = pbData.X;
            y = pbData.Y;
            endTime = pbData.EndTime;
            npcId = pbData.NpcId;
        }

        public void SetData(PBWorldBossMonsterInfo pbData)
        {
            mapId = pbData.MapId;
            level = pbData.Lv;
            count = pbData.Num;
            npcId = pbData.NpcId;
            jumpMap = pbData.JumpMap;
        }

        public void SetDefaultData(ConfigWorldBossVO data, int index)
        {
            // The lock config is found by the boss config's id, and index selects a monsterWeight
            // row whose first value becomes npcId. level is npcId modulo 920000, e.g. 920003 gives
            // 3. mapId, count, jumpMap and endTime are zeroed; an index outside monsterWeight
            // throws.
            ConfigWorldMonsterLockVO ConfigBvo = HotSingleton<ConfigWorldMonsterLockMgr>.Ins.getVO(data.id);
            
            mapId = 0;
            count = 0;

            npcId = ConfigBvo.monsterWeight[index][0];
            level = npcId % 920000;
            jumpMap = 0;
            endTime = 0;
        }
    }

    /// <summary>
    /// Singleton holding world-map and world-boss state between server messages.
    /// </summary>
    public class WorldBossModel : HotSingleton<WorldBossModel>
    {
        private int uerItemCount;              // 当前拥有的世界地图行走道具数量
        private int itemRewardCount;           // 当前世界地图行走道具奖励数量
        private int dailyRewardCount;          // 今日已领取奖励次数
        private List<int> killMonsters = new List<int>();    // 拿到世界地图道具奖励的时候，带回的世界boss实例id（肯定不会有的奖励奖励配置id）
        private List<LiveWorldMonster> liveWorldMonsters = new List<LiveWorldMonster>();  // 当前存在的地图内世界boss
        private List<WorldBossInfo> worldBossInfoList = new List<WorldBossInfo>();   // 世界boss信息列表
        private List<LiveWorldMonster> bossWorldMonsters = new List<LiveWorldMonster>();  // 某个世界boss的怪物列表
        private Dictionary<int, List<BruteForceInfo>> bruteForceInfoDict = new Dictionary<int, List<BruteForceInfo>>();  // 活动类型-暴力属性列表

        public int UerItemCount
        {
            get { return uerItemCount; }
        }

        public int ItemRewardCount
        {
            get { return itemRewardCount; }
        }

        public int DailyRewardCount
        {
            get { return dailyRewardCount; }
        }

        public List<int> KillMonsters
        {
            get { return killMonsters; }
        }

        /// <summary>
        /// Used by SetWorldBossMonster as a position in WorldBossInfoList, not compared with
        /// ConfigId, so it must be a valid index there when a group message arrives.
        /// </summary>
        private int selectedBossID = 0;
        public int SelectedBossID
        {
            get { return selectedBossID; }
            set { selectedBossID = value; }
        }

        public List<LiveWorldMonster> LiveWorldMonsters
        {
            get { return liveWorldMonsters; }
        }

        public List<WorldBossInfo> WorldBossInfoList
        {
            get { return worldBossInfoList; }
        }

        /// <summary>
        /// 获取boss信息
        /// </summary>
        /// <param name="bossId"></param>
        /// <returns></returns>
        public WorldBossInfo GetWorldBossInfo(int bossId)
        {
            // Linear search where the first entry with the given ConfigId wins; null means the
            // boss was not in the last panel message.
            for (int i = 0; i < worldBossInfoList.Count; i++)
            {
                if (worldBossInfoList[i].ConfigId == bossId)
                {
                    return worldBossInfoList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 是否通关
        /// </summary>
        public bool IsPassWorldBoss(int bossId)
        {
            // False both for a boss not yet killed and for an id missing from the list.
            for (int i = 0; i < worldBossInfoList.Count; i++)
            {
                if (worldBossInfoList[i].ConfigId == bossId)
                {
                    return worldBossInfoList[i].Killed;
                }
            }
            return false;
        }

        //获取buff组boss列表
        public List<LiveWorldMonster> BossWorldMonsters
        {
            get { return bossWorldMonsters; }
        }

        public override void Destroy()
        {
            // Clears the four lists; the counters, selectedBossID and the power dictionary keep
            // their values.
            worldBossInfoList.Clear();
            killMonsters.Clear();
            bossWorldMonsters.Clear();
            liveWorldMonsters.Clear();
        }

        protected override void Init()
        {
        }

        public void SetWorldBossInfo(AckWorldBossPanel pbData)
        {
            // Replaced with new WorldBossInfo objects, so instances obtained earlier are no longer
            // in the list.
            worldBossInfoList.Clear();

            for (int i = 0; i < pbData.BossInfo.Count; i++)
            {
                WorldBossInfo worldBossInfo = new WorldBossInfo();
                worldBossInfo.SetData(pbData.BossInfo[i]);

                worldBossInfoList.Add(worldBossInfo);
            }

            EventID.WorldBoss_Update.gameEventNotifyAll();
        }

        public void SetLiveWorldMonster(AckWorldMonsterInfo pbData)
        {
            // Counters are overwritten and both lists rebuilt from the message before the update
            // event fires.
            uerItemCount = pbData.UerItemCount;
            itemRewardCount = pbData.ItemRewardCount;
            dailyRewardCount = pbData.DailyRewardCount;

            killMonsters.Clear();
            for (int i = 0; i < pbData.KillMonsterId.Count; i++)
            {
                killMonsters.Add(pbData.KillMonsterId[i]);
            }

            liveWorldMonsters.Clear();
            for (int i = 0; i < pbData.LiveMonster.Count; i++)
            {
                LiveWorldMonster worldBoss = new LiveWorldMonster();
                worldBoss.SetData(pbData.LiveMonster[i]);
                liveWorldMonsters.Add(worldBoss);
            }

            EventID.WorldMonster_Update.gameEventNotifyAll();
        }

        //默认数据
        public void SetDefaultData(ConfigWorldBossVO data)
        {
            // Appends one placeholder per monsterWeight row without clearing first, so calling it
            // on a non-empty list adds to what is there.
            ConfigWorldMonsterLockVO ConfigBvo = HotSingleton<ConfigWorldMonsterLockMgr>.Ins.getVO(data.id);

            for (int i = 0; i < ConfigBvo.monsterWeight.Count; i++)
            {
                LiveWorldMonster liveWorldMonster = new LiveWorldMonster();
                liveWorldMonster.SetDefaultData(data, i);

                bossWorldMonsters.Add(liveWorldMonster);
            }
        }

        //获取boss组对应的精灵信息
        public void SetWorldBossMonster(AckWorldBossMonsterInfo pbData)
        {
            // Order matters: server entries first, then placeholders for config monsters the
            // server omitted, then refresh times, then sorting. Refresh times come after the fill
            // so placeholders can receive them, and sorting last fixes the display order
            // regardless of where entries came from.
            bossWorldMonsters.Clear();
            for (int i = 0; i < pbData.Info.Count; i++)
            {
                LiveWorldMonster liveMonster = new LiveWorldMonster();
                liveMonster.SetData(pbData.Info[i]);

                bossWorldMonsters.Add(liveMonster);
            }

            //boss单方面开启时的数据请求以及补足
            if (SelectedBossID >= 0)
            {
                // SelectedBossID is a list position, so it must be below WorldBossInfoList.Count
                // here.
                AddWorldBossMonsterData(WorldBossInfoList[SelectedBossID].ConfigWorldBossVo);
            }

            //根据服务端发送的刷新时间进行对象赋值
            for (int i = 0; i < pbData.RefreshTimeInfo.Count; i++)
            {
                // Every monster with a matching NpcId gets the time; one with no matching entry
                // keeps 0, since all entries here are new instances.
                for (int j = 0; j < bossWorldMonsters.Count; j++)
                {
                    if (bossWorldMonsters[j].NpcId == pbData.RefreshTimeInfo[i].NpcId)
                    {
                        bossWorldMonsters[j].ServerRefreshTime = pbData.RefreshTimeInfo[i].NextRefreshTime;
                    }
                }
            }

            //精灵npId排序，确保界面显示的顺序
            bossWorldMonsters.Sort((a, b) => { return a.NpcId.CompareTo(b.NpcId); });

            EventID.WorldMonster_Update.gameEventNotifyAll();
        }

        //清理异常数据部分临时赋值1
        public void AddWorldBossMonsterData(ConfigWorldBossVO data)
        {
            // Count is never negative, so this runs only while fewer than three monsters are
            // listed; at three or more nothing is added.
            if (bossWorldMonsters.Count >= 0 && bossWorldMonsters.Count < 3)
            {
                ConfigWorldMonsterLockVO ConfigBvo = HotSingleton<ConfigWorldMonsterLockMgr>.Ins.getVO(data.id);

                List<int> newTempList = new List<int>();

                // Collects the npc id of each monsterWeight row that no listed monster already
                // has.
                foreach (var item in ConfigBvo.monsterWeight)
                {
                    bool isSame = false;

                    foreach (LiveWorldMonster temp in bossWorldMonsters)
                    {
                        if (temp.NpcId == item[0])
                        {
                            isSame = true;
                        }
                    }

                    if (!isSame)
                    {
                        newTempList.Add(item[0]);
                    }
                }

                foreach (var item in newTempList)
                {
                    // The row is recovered from the id as its remainder modulo 920000 minus one,
                    // e.g. 920002 gives index 2 and row 1. This lands on the same row only while
                    // row k's id leaves remainder k+1; otherwise another row, or an out-of-range
                    // index, is used.
                    int index = item % 920000;
                    LiveWorldMonster liveWorldMonster = new LiveWorldMonster();
                    liveWorldMonster.SetDefaultData(data, index - 1);

                    bossWorldMonsters.Add(liveWorldMonster);
                }
            }
        }

        public void ClearBossMonsterData()
        {
            bossWorldMonsters.Clear();
        }

        /// <summary>
        /// 设置暴力属性
        /// </summary>
        /// <param name="pbData"></param>
        public void SetYahooPower(AckYahooPower pbData)
        {
            // Rebuilds the whole dictionary; infos are grouped by type, so two message entries
            // with the same type merge into one list in arrival order.
            bruteForceInfoDict.Clear();
            for (int i = 0; i < pbData.Info.Count; i++)
            {
                PBYahooPowerInfo powerInfo = pbData.Info[i];
                int type = powerInfo.Type;

                for (int j = 0; j < powerInfo.PowerInfo.Count; j++)
                {
                    BruteForceInfo info = new BruteForceInfo();
                    info.SetData(powerInfo.PowerInfo[j], powerInfo.Type);
                    if (!bruteForceInfoDict.ContainsKey(type))
                    {
                        bruteForceInfoDict.Add(type, new List<BruteForceInfo>());
                    }
                    bruteForceInfoDict[type].Add(info);
                }
            }

            EventID.WorldBoss_BrutalInfo_Update.gameEventNotifyAll();
        }

        /// <summary>
        /// 获取暴力属性列表
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public List<BruteForceInfo> GetBruteForceInfoList(int type)
        {
            // Null for a type absent from the last power message.
            if (bruteForceInfoDict.ContainsKey(type))
            {
                return bruteForceInfoDict[type];
            }
            return null;
        }

        /// <summary>
        /// 获取暴力属性信息
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public BruteForceInfo GetBruteForceInfo(int type, int belong)
        {
            // First info of the type whose Belong matches; null when the type or the belong is
            // absent.
            if (bruteForceInfoDict.ContainsKey(type))
            {
                List<BruteForceInfo> list = bruteForceInfoDict[type];
                for (int i = 0; i < list.Count; i++)
                {
                    BruteForceInfo info = list[i];
                    if (info.Belong == belong)
                    {
                        return info;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 获取暴力属性
        /// </summary>
        /// <param name="type"></param>
        /// <param name="attriId"></param>
        public BruteForceAttri GetBruteForceAttri(int type, int attriId)
        {
            if (bruteForceInfoDict.ContainsKey(type))
            {
                List<BruteForceInfo> list = bruteForceInfoDict[type];
                // The loop returns on its first pass, so only the first info for the type is
                // searched, whatever its Belong; an empty list or unknown type gives null.
                for (int i = 0; i < list.Count; i++)
                {
                    //只取一个
                    return list[i].GetBruteForceAttri(attriId);
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Power data for one Belong value within one type, holding its attribute entries.
    /// </summary>
    public class BruteForceInfo
    {
        private int belong;                       //阵营 c++1 java2
        private int type;
        private List<BruteForceAttri> attrisList = new List<BruteForceAttri>();
        public int Belong
        {
            get { return belong; }
        }

        public int Type
        {
            get { return type; }
        }

        public int Level
        {
            get
            {
                // Truncated integer mean of the attribute levels: levels 3, 4 and 4 sum to 11 and
                // give 3. With no attributes the result is 0.
                int level = 0;
                if (attrisList.Count > 0)
                {
                    int result = 0;
                    for (int i = 0; i < attrisList.Count; i++)
                    {
                        result += attrisList[i].AttriLevel;
                    }
                    level = result / attrisList.Count;
                }

                return level;
            }
        }

        public int AttriRatio
        {
            get
            {
                // Truncated mean of each attribute's config ratio; an attribute without config
                // counts as 0 but still adds to the divisor. Example: ratios 10, 15 and one
                // missing config give 25 / 3 = 8.
                int attriRatio = 0;
                if (attrisList.Count > 0)
                {
                    int result = 0;
                    for (int i = 0; i < attrisList.Count; i++)
                    {
                        result += attrisList[i].AttriRatio;
                    }
                    attriRatio = result / attrisList.Count;
                }

                return attriRatio;
            }
        }

        public List<BruteForceAttri> AttrisList
        {
            get { return attrisList; }
        }

        public void SetData(PBPowerInfo pbData, int type)
        {
            belong = pbData.Belong;
            this.type = type;
            // Cleared and rebuilt with fresh BruteForceAttri objects, each given this info's type
            // and belong.
            attrisList.Clear();
            for (int i = 0; i < pbData.BaseInfo.Count; i++)
            {
                BruteForceAttri attri = new BruteForceAttri();
                attri.SetData(pbData.BaseInfo[i], type, belong);
                attrisList.Add(attri);
            }
        }

        public BruteForceAttri GetBruteForceAttri(int attriId)
        {
            for (int i = 0; i < attrisList.Count; i++)
            {
                BruteForceAttri attri = attrisList[i];
                if (attri.AttriID == attriId)
                {
                    return attri;
                }
            }

            return null;
        }
    }

    /// <summary>
    /// One attribute's level, with its config for the current and next level looked up by type,
    /// belong, attribute id and level.
    /// </summary>
    public class BruteForceAttri
    {
        private int attriID;                      //属性模板id
        private int attriLevel;                   //属性等级 [0,999] 0实际上也是一级
        private int type;
        private int belong;
        private ConfigBrutalVO config;            //配置
        private ConfigBrutalVO configNext;        //下一级配置
        public int AttriID
        {
            get { return attriID; }
        }

        public int AttriLevel
        {
            get { return attriLevel; }
        }

        public int Type
        {
            get { return type; }
        }

        public int Belong
        {
            get { return belong; }
        }

        public int AttriRatio
        {
            get
            {
                int attriRatio = 0;
                if (Config != null)
                {
                    attriRatio = Config.attriRatio;
                }
                return attriRatio;
            }
        }

        public ConfigBrutalVO Config
        {
            get
            {
                // Cached after the first non-null lookup; a null result is not cached, so the
                // lookup repeats on each access. A missing config is logged only when attriLevel
                // is above 0.
                if (config == null)
                {
                    config = HotSingleton<ConfigBrutalMgr>.Ins.getConfig(type, belong, attriID, attriLevel);
                    if (config == null && attriLevel > 0)
                    {
                        Log.ZeroError("BruteForceAttri Config is null,type:{0},belong:{1},attriID:{2},attriLevel:{3}", type, belong, attriID, attriLevel);
                    }
                }

                return config;
            }
        }

        public ConfigBrutalVO ConfigNext
        {
            get
            {
                // Same caching for attriLevel + 1. The log test holds for every level from 0 up,
                // so each access that finds no next-level config logs again.
                if (configNext == null)
                {
                    configNext = HotSingleton<ConfigBrutalMgr>.Ins.getConfig(type, belong, attriID, attriLevel + 1);
                    if (configNext == null && attriLevel + 1 > 0)
                    {
                        Log.ZeroError("BruteForceAttri Config is null,type:{0},belong:{1},attriID:{2},attriLevel:{3}", type, belong, attriID, attriLevel);
                    }
                }
                return configNext;
            }
        }

        public void SetData(PBBasePowerInfo pbData, int type, int belong)
        {
            // The config and configNext caches are not reset here; BruteForceInfo.SetData creates
            // a new object for each attribute, so each one is set once there.
            attriID = pbData.AttrId;
            attriLevel = pbData.AttrLv;
            this.type = type;
            this.belong = belong;
        }
    }
}
