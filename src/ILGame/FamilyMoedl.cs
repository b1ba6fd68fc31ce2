/*
 * Holds the client-side family state that arrives in server acknowledgements: family info, the
 * event log, manor occupation, guardian data, the points-match battle, boss-drop allocation and
 * auction, family pets and the pet race seats. Each update method copies a protobuf message into
 * model objects or lists, most often replacing what was there, and then raises an EventID
 * notification so open views can refresh. A few update methods also open or close windows. Most
 * getters return the same list or object instances instead of copies, so a caller's reference sees
 * later updates in place. Init and Destroy reset the collections and flags to their empty starting
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using ProtoVO;
using UnityEngine;
using UnityEngine.UI;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// Other code reaches this model through HotSingleton&lt;FamilyMoedl&gt;.Ins, the same way it
    /// reaches the other singleton models.
    /// </summary>
    class FamilyMoedl : HotSingleton<FamilyMoedl>
    {
        /// <summary>
        /// Check-in status from the last AckFamilyCheckIn. It is -1 until one arrives, and returns
        /// to -1 after Init or Destroy.
        /// </summary>
        public int status = -1;
        public int familyBossStatus = -1;

        /// <summary>
        /// Null until the first updateFamilyData call. getFamilyName and getFamilyPosition fall
        /// back to "" and 0 while it is null.
        /// </summary>
        private FamilyData familyData;
        private List<FamilyEventData> familyEventList;
        private FamilyWarBattleData familyWarBattleData;
        private FamilyGuardData familyGuardData;
        /// <summary>
        /// Keyed by map id. Entries are only added or updated by setFamilyManorOccupyDataList.
        /// Destroy clears the dictionary and Init replaces it with a new one.
        /// </summary>
        private Dictionary<int, FamilyManorOccupyData> familyManorOccupyDataDic;

        public AckFamilyAuctionStatus familyBossAuctionStatus;
        /// <summary>打开页签 准备圣印</summary>
        public int openViewIndex = 0;

        // 家族神兽
        private List<PBFamilyPet> familyPetsList = new List<PBFamilyPet>();
        // 赛跑名单
        private List<FamilyPetRaceData> _petRaceList = new List<FamilyPetRaceData>();

        /// <summary>
        /// Absolute allocation deadline, in the same units as ZeroTimerManager.ServerTime. The
        /// AllocationTime property turns it into time remaining.
        /// </summary>
        private int allocationTime;
        /// <summary>
        /// Absolute bidding deadline taken from BiddingEndTime. BiddingTime turns it into time
        /// remaining.
        /// </summary>
        private int biddingTime;
        /// <summary>
        /// Server time at which the last allocation panel message was applied.
        /// </summary>
        private int updateTime;
        private bool isAuctionEnd;
        private bool isBiddingEnd;
        /// <summary>家族boss奖励数据</summary>
        private List<FamilyBossAuctionData> familyBossAwardDatas = new List<FamilyBossAuctionData>();
        /// <summary>家族会拍卖列表</summary>
        private List<FamilyBossAuctionData> auctionAwardDatas = new List<FamilyBossAuctionData>();
        /// <summary>家族会竞价列表</summary>
        private List<FamilyBossAuctionData> biddingAwardDatas = new List<FamilyBossAuctionData>();
        /// <summary>家族会拍卖成员列表</summary>
        private List<FamilyBossAuctionData> auctionMembers = new List<FamilyBossAuctionData>();

        /// <summary>
        /// Auction state copied from the last PBFamilyEliteMonsterAuction that was not null.
        /// </summary>
        private int state;
        private int rewardPool;
        private FamilyBossAuctionData curAuctionData;
        private long coolDownEndTime;
        /// <summary>
        /// Filled from the pet list's RestCount, so it holds the server's rest value whatever its
        /// name says.
        /// </summary>
        private int todayFeedCount;
        /// <summary>
        /// Filled from the pet list's RestBeFeedCount.
        /// </summary>
        private int todayFeededCount;             
        private int petBiscuits;
        private int familySnacks;
        /// <summary>
        /// Set only when a pet operation result has Opt 1.
        /// </summary>
        private int currentFeedablePetId;
        private int familyPetLevel;
        private bool isShowRedDot;
        
        public PetData PlayerFamilyPetData;

        /// <summary>
        /// Creates new event, manor and auction collections and resets status, the tab index and
        /// the race flag. familyData, the pet list, the race list and the auction scalars are not
        /// touched here.
        /// </summary>
        protected override void Init()
        {
            status = -1;
            familyEventList = new List<FamilyEventData>();
            familyManorOccupyDataDic = new Dictionary<int, FamilyManorOccupyData>();
            familyBossAwardDatas = new List<FamilyBossAuctionData>();
            auctionMembers = new List<FamilyBossAuctionData>();
            auctionAwardDatas = new List<FamilyBossAuctionData>();
            biddingAwardDatas = new List<FamilyBossAuctionData>();
            openViewIndex = 0;
            IsSetedRacePet = false;
        }

        /// <summary>
        /// Clears the collections in place instead of reallocating them, so any list a caller
        /// obtained earlier becomes empty as well. The pet list, the race list, the auction scalars
        /// and curAuctionData keep their values.
        /// </summary>
        public override void Destroy()
        {
            familyData = null;
            familyWarBattleData = null;
            familyGuardData = null;
            status = -1;
            familyEventList.Clear();
            familyManorOccupyDataDic.Clear();
            familyBossAwardDatas.Clear();
            auctionMembers.Clear();
            auctionAwardDatas.Clear();
            biddingAwardDatas.Clear();
            openViewIndex = 0;
            IsSetedRacePet = false;
        }

        //家族签到状态变更
        public void updateFamilyCheckInState(AckFamilyCheckIn ackFamilyCheckIn)
        {
            // The status is stored before the notification, so listeners that read status see the
            // new value.
            status = ackFamilyCheckIn.Status;
            EventID.Family_FamilyCheckIn_Update.gameEventNotifyAll(ackFamilyCheckIn);
        }
        //家族数据
        public void updateFamilyData(AckMyFamilyInfo info)
        {
            // The FamilyData is created on first use and the same instance is reused afterwards,
            // so a reference from getFamilyData stays current across updates.
            if (familyData == null)
            {
                familyData = new FamilyData();
                familyData.setFamilyData(info);
            }
            else
            {
                familyData.setFamilyData(info);
            }

            EventID.Family_Update.gameEventNotifyAll();
        }

        //家族争霸赛
        public void updateFamilyWarBattleData(AckFamilyWarFightInfo info)
        {
            // Uses the same create-once-then-overwrite pattern as updateFamilyData, so the
            // instance returned by getFamilyWarBattleData is reused.
            if (familyWarBattleData == null)
            {
                familyWarBattleData = new FamilyWarBattleData();
                familyWarBattleData.setData(info);
            }
            else
            {
                familyWarBattleData.setData(info);
            }


            // The points-match window follows the player's current scene. On a fight map, an open
            // FamilyPointsMatchWindow only gets a refresh event, and otherwise the window is
            // opened. Off a fight map, an open window is closed.
            if (HotSingleton<ThingMgr>.Ins.isFightMap(HotSingleton<PlayerModel>.Ins.PlayerData.SceneId))
            {
                if (Singleton<WindowManager>.Instance.IsOpenWindow("FamilyPointsMatchWindow"))
                {
                    EventID.Family_WarFightInfo_Update.gameEventNotifyAll();
                }
                else
                {
                    Singleton<WindowManager>.Instance.Open<FamilyPointsMatchWindow>();
                }
            }
            else
            {
                if (Singleton<WindowManager>.Instance.IsOpenWindow("FamilyPointsMatchWindow"))
                {
                    Singleton<WindowManager>.Instance.Close<FamilyPointsMatchWindow>();
                }
            }
        }

        /// <summary>
        /// 琉璃竹林争霸赛
        /// </summary>
        /// <returns></returns>
        public FamilyWarBattleData getFamilyWarBattleData()
        {
            return familyWarBattleData;
        }

        public void setFamilyEventList(AckFamilyEvent familyEvent)
        {
            // The whole event list is rebuilt in message order, with one new FamilyEventData for
            // each info, before listeners are notified.
            familyEventList.Clear();
            for (int i = 0; i < familyEvent.Infos.Count; i++)
            {
                FamilyEventData familyEventData = new FamilyEventData();
                familyEventData.setData(familyEvent.Infos[i]);
                familyEventList.Add(familyEventData);
            }

            EventID.Family_FamilyEventList_Update.gameEventNotifyAll();
        }

        public List<FamilyEventData> getFamilyEventList()
        {
            return familyEventList;
        }


        public FamilyData getFamilyData()
        {
            return familyData;
        }

        /// <summary>
        /// 获取家族职位
        /// </summary>
        /// <param name="playerId"></param>
        /// <returns></returns>
        public int getFamilyPosition(int playerId)
        {
            // Searches the member list linearly by role id. It returns 0 both when there is no
            // family data and when no member matches.
            if (familyData != null)
            {
                for (int i = 0; i < familyData.MemberMessage.Count; i++)
                {
                    if (playerId == familyData.MemberMessage[i].PlayerInfo.RoleId)
                    {
                        return familyData.MemberMessage[i].Position;
                    }
                }
            }

            return 0;
        }
        /// <summary>
        /// 获取家族战场id
        /// </summary>
        /// <returns></returns>
        public int getFamilyBattleFieldId()
        {
            // Maps the player's current scene id to a hamlet config id by scanning the config list
            // for a matching mapId. The first match wins, and 0 means the scene is not a
            // configured hamlet map.
            int mapId = HotSingleton<PlayerModel>.Ins.PlayerData.SceneId;
            List<ConfigHamletVO> configHamletVOList = HotSingleton<ConfigHamletMgr>.Ins.getConfigHamletList();
            for (int i = 0; i < configHamletVOList.Count; i++)
            {
                if (configHamletVOList[i].mapId == mapId)
                {
                    return configHamletVOList[i].id;
                }
            }

            return 0;
        }

        //家族领地占领情况
        public void setFamilyManorOccupyDataList(AckFamilyHamletOccupy data)
        {
            // A message without InfosFlag_ changes nothing and raises no event. Otherwise entries
            // are merged by map id: existing objects are updated in place, new map ids get a new
            // object, and map ids missing from the message keep their old data.
            if (data.InfosFlag_)
            {
                for (int i = 0; i < data.Infos.Count; i++)
                {
                    int mapId = data.Infos[i].MapId;
                    if (familyManorOccupyDataDic.ContainsKey(mapId))
                    {
                        familyManorOccupyDataDic[mapId].setData(data.Infos[i]);
                    }
                    else
                    {
                        FamilyManorOccupyData familyManorOccupyData = new FamilyManorOccupyData();
                        familyManorOccupyData.setData(data.Infos[i]);
                        familyManorOccupyDataDic[mapId] = familyManorOccupyData;
                    }
                }

                EventID.Family_ManorOccupy_Update.gameEventNotifyAll();
            }
        }

        public string getFamilyName()
        {
            if (familyData != null)
            {
                return familyData.Name;
            }

            return "";
        }

        public FamilyManorOccupyData getFamilyManorOccupyDataList(int mapId)
        {
            // Returns null for a map id that no occupy message has included yet.
            if (familyManorOccupyDataDic.ContainsKey(mapId))
                return familyManorOccupyDataDic[mapId];
            return null;
        }

        /// <summary>
        /// 更新家族驻地守护数据
        /// </summary>
        /// <param name="data"></param>
        public void updateFamilyGuardData(AckFamilyGuardianPanel data)
        {
            // The guardian data is created lazily on the first panel message. After that,
            // familyGuardData is never null until Destroy.
            if (familyGuardData == null)
            {
                familyGuardData = new FamilyGuardData();
            }
            familyGuardData.updateData(data);
        }

        public void updateFamilyGuardianBreakthrough(PBFamilyGuardianComponent data)
        {
            // Breakthrough updates are ignored until a guardian panel message has created
            // familyGuardData.
            if (familyGuardData == null) { return; }
            familyGuardData.setData(data);
        }

        public FamilyGuardData getFamilyGuardData()
        {
            return familyGuardData;
        }
        #region 领地拍卖
        /// <summary>
        /// Time left until the allocation deadline, clamped so it never goes below 0. For example,
        /// a deadline of 1000 at server time 940 gives 60, and at server time 1010 gives 0.
        /// </summary>
        public int AllocationTime => Mathf.Max(0, allocationTime - HotSingleton<ZeroTimerManager>.Ins.ServerTime);
        /// <summary>
        /// Same clamped countdown for the bidding deadline set in UpdateAuctionInfo.
        /// </summary>
        public int BiddingTime => Mathf.Max(0, biddingTime - HotSingleton<ZeroTimerManager>.Ins.ServerTime);
        public bool IsAuctionEnd => isAuctionEnd;
        public bool IsBiddingEnd => isBiddingEnd;
        public List<FamilyBossAuctionData> AuctionAwardDatas => auctionAwardDatas;
        public List<FamilyBossAuctionData> BiddingAwardDatas => biddingAwardDatas;
        public List<FamilyBossAuctionData> AuctionMerbers => auctionMembers;
        public int State => state;
        public int RewardPool => rewardPool;
        public FamilyBossAuctionData CurAuctionData => curAuctionData;

        public void SwitchBossAward(int type, int index)
        {
            
        }

        public List<FamilyBossAuctionData> getFamilyBossAwardDatasByType(int type)
        {
            // FindAll returns a new list filtered by pool Type, so changing the result does not
            // change familyBossAwardDatas.
            return familyBossAwardDatas.FindAll(a => a.Type == type);
        }

        /// <summary>
        /// Returns the first allocation entry with a matching Id as an Item, or null when none
        /// matches.
        /// </summary>
        public Item getFamilyBossAwardData(int id)
        {
            for (int i = 0; i < familyBossAwardDatas.Count; i++)
            {
                if (id == familyBossAwardDatas[i].Id)
                {
                    return familyBossAwardDatas[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Matches the Index that AllocateReward passed to SetAwardConfigId from each drop.
        /// </summary>
        public Item getFamilyBossAwardDataByIndex(int index)
        {
            for (int i = 0; i < familyBossAwardDatas.Count; i++)
            {
                if (index == familyBossAwardDatas[i].Index)
                {
                    return familyBossAwardDatas[i];
                }
            }
            return null;
        }
        /// <summary>
        /// 拍卖会分配掉落
        /// </summary>
        /// <param name="pbData"></param>
        public void AllocateReward(AckFamilyEliteMonsterAuctionDropAllocatePanel pbData)
        {
            // The allocation list is rebuilt from scratch, and each drop is tagged with its pool
            // as Type so getFamilyBossAwardDatasByType can split the list by pool.
            familyBossAwardDatas.Clear();
            for (int i = 0; i < pbData.Drops.Count; i++)
            {
                var data = new FamilyBossAuctionData();
                data.SetAwardConfigId(pbData.Drops[i].DropId, pbData.Drops[i].Index);
                data.Type = pbData.Drops[i].Pool;
                familyBossAwardDatas.Add(data);
            }

            // EndTime becomes the absolute deadline that AllocationTime counts down to.
            allocationTime = pbData.EndTime;
            updateTime = HotSingleton<ZeroTimerManager>.Ins.ServerTime;

            // NextOp chooses the window to bring up. A value of 1 opens FamilyBossAwardWindow and
            // 2 opens FamilyBossAuctionWindow, each only if it is not already open. Any other
            // value opens nothing, and the allocation event fires in every case.
            if (pbData.NextOp == 1)
            {
                if (!Singleton<WindowManager>.Instance.IsOpenWindow<FamilyBossAwardWindow>())
                {
                    Singleton<WindowManager>.Instance.Open<FamilyBossAwardWindow>();
                }
            }
            else if (pbData.NextOp == 2)
            {
                if (!Singleton<WindowManager>.Instance.IsOpenWindow<FamilyBossAuctionWindow>())
                {
                    Singleton<WindowManager>.Instance.Open<FamilyBossAuctionWindow>();
                }
            }

            EventID.FamilyBoss_AwardsAllocation_Update.gameEventNotifyAll();
        }
        /// <summary>
        /// 进入家族会拍卖
        /// </summary>
        /// <param name="pbData"></param>
        public void AuctionEnter(AckFamilyEliteMonsterAuctionEnter pbData)
        {
            // Does the same work as AuctionUpdate: refreshes the auction info, then replaces the
            // member list with one entry per player in the message.
            UpdateAuctionInfo(pbData.AuctionInfo);

            auctionMembers.Clear();
            for (int i = 0; i < pbData.Players.Count; i++)
            {
                var data = new FamilyBossAuctionData();
                data.SetPlayer(pbData.Players[i]);
                auctionMembers.Add(data);
            }

            EventID.FamilyBoss_AwardsAuction_Update.gameEventNotifyAll();
        }
        /// <summary>
        /// 后台定时刷新拍卖会数据
        /// </summary>
        /// <param name="pbData"></param>
        public void AuctionUpdate(AckFamilyEliteMonsterAuctionUpdate pbData)
        {
            UpdateAuctionInfo(pbData.AuctionInfo);

            // Members are rebuilt wholesale on every update, so entries returned by
            // getAuctionMember before this call are no longer in the list.
            auctionMembers.Clear();
            for (int i = 0; i < pbData.Players.Count; i++)
            {
                var data = new FamilyBossAuctionData();
                data.SetPlayer(pbData.Players[i]);
                auctionMembers.Add(data);
            }

            Zero.Log.Zero1("更新拍卖会");
            EventID.FamilyBoss_AwardsAuction_Update.gameEventNotifyAll();
        }

        /// <summary>
        /// Shared by AuctionEnter and AuctionUpdate. It copies the auction scalars, splits the
        /// drops into the bidding and auction lists, and refreshes the drop currently on auction.
        /// </summary>
        private void UpdateAuctionInfo(PBFamilyEliteMonsterAuction pbData)
        {
            // A null info leaves every auction field, both drop lists and curAuctionData
            // unchanged. The callers still rebuild the member list and notify afterwards.
            if (pbData == null) { return; }

            state = pbData.State;
            Zero.Log.Zero1("拍卖状态：state={0}", state);
            rewardPool = pbData.RewardPool;
            biddingTime = pbData.BiddingEndTime;
            isAuctionEnd = pbData.IsAuctionEnd;
            isBiddingEnd = pbData.IsBiddingEnd;

            // Drops with pool 2 go to biddingAwardDatas and drops with pool 3 go to
            // auctionAwardDatas. Drops in any other pool appear in neither list.
            biddingAwardDatas.Clear();
            auctionAwardDatas.Clear();
            for (int i = 0; i < pbData.Drops.Count; i++)
            {
                if (pbData.Drops[i].Pool == 2)
                {
                    var data = new FamilyBossAuctionData();
                    data.SetData(pbData.Drops[i]);
                    data.Type = pbData.Drops[i].Pool;
                    biddingAwardDatas.Add(data);
                }
                else if (pbData.Drops[i].Pool == 3)
                {
                    var data = new FamilyBossAuctionData();
                    data.SetData(pbData.Drops[i]);
                    data.Type = pbData.Drops[i].Pool;
                    auctionAwardDatas.Add(data);
                }
            }

            // When no current drop is flagged or present, curAuctionData becomes null. Otherwise
            // the existing object is reused and overwritten, so a view that holds the reference
            // follows the new drop.
            if (pbData.CurrAuctioningDropFlag_ == false || pbData.CurrAuctioningDrop == null)
            {
                curAuctionData = null;
                return;
            }

            if (curAuctionData == null)
            {
                curAuctionData = new FamilyBossAuctionData();
            }
            curAuctionData.SetData(pbData.CurrAuctioningDrop);
        }

        /// <summary>
        /// Searches the members linearly by the player's RoleId and returns null when none matches.
        /// </summary>
        public FamilyBossAuctionData getAuctionMember(int roleId)
        {
            for (int i = 0; i < auctionMembers.Count; i++)
            {
                if (auctionMembers[i].Player.RoleId == roleId)
                {
                    return auctionMembers[i];
                }
            }
            return null;
        }

        private void RemoveAuctionMember(int roleId)
        {
            // Removes at most one member: the first entry that getAuctionMember finds.
            var data = getAuctionMember(roleId);
            if (data != null)
            {
                auctionMembers.Remove(data);
            }
        }
        #endregion

   
        #region 家族神兽
        public int FamilyPetLevel { get { return familyPetLevel; } }
        public int TodayFeedCount { get { return todayFeedCount; } }
        public int TodayFeededCount { get { return todayFeededCount; } }
        public bool IsSetedRacePet { get; set; }
        /// <summary>
        /// Snacks needed to go from level to level+1. It subtracts the second value of the first
        /// allFood entry at this level from the same value at the next level, so 300 at the next
        /// level and 120 at this one gives 180. Returns -1 when either level has no config.
        /// </summary>
        public int GetLevelUpSnacks(int level)
        {
            var curLevelData = HotSingleton<ConfigFamilyPetMgr>.Ins.getVO(level);
            var nextLevelData = HotSingleton<ConfigFamilyPetMgr>.Ins.getVO(level+1);
            if (nextLevelData == null || curLevelData == null) { return -1; }

            return nextLevelData.allFood[0][1] - curLevelData.allFood[0][1];
        }
        /// <summary>
        /// Returns the same allFood value that GetLevelUpSnacks subtracts, or 0 when the level has
        /// no config.
        /// </summary>
        public int GetLevelSnacks(int level)
        {
            var curLevelData = HotSingleton<ConfigFamilyPetMgr>.Ins.getVO(level);
            if (curLevelData == null) { return 0; }
            return curLevelData.allFood[0][1];
        }
        public int GetMaxFeedTimesPerDay()
        {
            return ConfigFamilyPetAllocateVO.feedingTimes;
        }
        public int GetLinkValidTime()
        {
            return ConfigFamilyPetAllocateVO.LinkActivationCountdown;
        }
        public int GetFamilySnacks()
        {
            // familyData is read without a null check, so updateFamilyData must have run before
            // this is called.
            return familyData.Snack;
        }

        /// <summary>
        /// 本日被投喂次数
        /// </summary>
        /// <returns></returns>
        public int GetTodayFeedUsedTimes()
        {
            return todayFeedCount;
        }

        public List<PBFamilyPet> GetFamilyPetsList()
        {
            // Sorts the shared list in place on every call, then returns it. The order is: the
            // local player's own entry first, then entries with a pet whose Status is 1 or 2, then
            // other entries with a pet, then entries whose PetId is 0 or less. Entries in the same
            // group compare equal, and List.Sort is not stable, so their relative order can change
            // between calls.
            familyPetsList.Sort((a, b)=> 
            {
                int playerId = HotSingleton<PlayerModel>.Ins.PlayerData.RoleId;
                if (a.PlayerId == playerId && b.PlayerId == playerId) return 0;
                if (a.PlayerId == playerId) return -1;
                if (b.PlayerId == playerId) return 1;
                if (a.PetId > 0 && a.Status > 0 && a.Status < 3) return (b.PetId > 0 && b.Status > 0 && b.Status < 3) ? 0 : -1;
                if (b.PetId > 0 && b.Status > 0 && b.Status < 3) return 1;
                if (a.PetId > 0) return b.PetId > 0 ? 0 : -1;
                if (b.PetId > 0) return 1;
                return 0;
            });

            return familyPetsList;
        }

        public void UpdateFamilyPetsList(AckFamilyPetList data)
        {
            // Replaces the pet list with the MemberMap entries as given and copies the counts and
            // level. RestCount goes into todayFeedCount and RestBeFeedCount goes into
            // todayFeededCount.
            familyPetsList.Clear();
            todayFeedCount = data.RestCount;
            familyPetLevel = data.FamilyPetLevel;
            todayFeededCount = data.RestBeFeedCount;
            if (data != null && data.MemberMap != null)
            {
                foreach (var f in data.MemberMap)
                {
                    familyPetsList.Add(f);
                }
            }
        }

        public PBFamilyPet GetFamilyPet(int petId, int playerId)
        {
            // Returns the first entry matching both the pet id and the owner id, or null.
            for (int i = 0; i < familyPetsList.Count; i++)
            {
                if (petId == familyPetsList[i].PetId && playerId == familyPetsList[i].PlayerId)
                {
                    return familyPetsList[i];
                }
            }
            return null;
        }

        /// <summary>
        /// 是否能投喂零食
        /// </summary>
        /// <param name="petId"></param>
        /// <returns></returns>
        public bool IsCanFeed(int petId, int playerId)
        {
            var pet = GetFamilyPet(petId, playerId);
            // A pet counts as feedable only when its entry exists for that owner and its Status is
            // not 0.
            if (pet != null && pet.Status != 0 && pet.PlayerId == playerId)
            {
                return true;
            }
            return false;
        }

        public bool IsHasFamilyPet
        {
            get
            {
                // True when any entry owned by the local player has a non-zero Status. Unlike
                // getMyFamilyPet, PetId is not checked here.
                for (int i = 0; i < familyPetsList.Count; i++)
                {
                    if (familyPetsList[i].Status != 0 && familyPetsList[i].PlayerId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public PBFamilyPet getMyFamilyPet()
        {
            for (int i = 0; i < familyPetsList.Count; i++)
            {
                // Returns the local player's first entry that has a positive PetId.
                if (familyPetsList[i].PlayerId == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId && familyPetsList[i].PetId > 0) return familyPetsList[i];
            }
            return null;
        }
        public PBFamilyPet getOtherFamilyPet(int playerId = 0)
        {
            for (int i = 0; i < familyPetsList.Count; i++)
            {
                // With the default playerId of 0, this returns the first entry that has a positive
                // owner and pet and is not the local player's. With a given id, it returns that
                // player's first entry with a pet. Passing the local player's own id always yields
                // null.
                if (playerId == 0)
                {
                    if (familyPetsList[i].PlayerId > 0 && familyPetsList[i].PetId > 0 && familyPetsList[i].PlayerId != HotSingleton<PlayerModel>.Ins.PlayerData.RoleId) return familyPetsList[i];
                }
                else
                {
                    if (familyPetsList[i].PlayerId == playerId && familyPetsList[i].PetId > 0 && familyPetsList[i].PlayerId != HotSingleton<PlayerModel>.Ins.PlayerData.RoleId) return familyPetsList[i];
                }
            }
            return null;
        }

        public void UpdatePetOptResult(AckFamilyPetOpt data)
        {
            // Only Opt 1 records the pet id. Other opts and a null message leave
            // currentFeedablePetId unchanged.
            if (data != null && data.Opt == 1)
            {
                currentFeedablePetId = data.PetId;
            }
        }

        public void UpdateFeedCookieResult(AckFamilyPetFeedCookie data)
        {
        }
        #endregion

        #region 家族神兽赛跑
        /// <summary>
        /// Exposes every seat, including seats whose RaceId is 0 or less, which GetPetRaceList
        /// leaves out.
        /// </summary>
        public List<FamilyPetRaceData> FamilyPetRaceList => _petRaceList;
        /// <summary>
        /// 获取设置好的赛跑列表
        /// </summary>
        /// <returns></returns>
        public List<FamilyPetRaceData> GetPetRaceList()
        {
            // Builds a new list that keeps only seats with a positive RaceId, in their stored
            // order.
            var retList = new List<FamilyPetRaceData>();
            for (int i = 0; i < _petRaceList.Count; i++)
            {
                if (_petRaceList[i].RaceId > 0)
                {
                    retList.Add(_petRaceList[i]);
                }
            }
            return retList;
        }

        public void UpdatePetRaceList(AckFamilyPetRaceList pbData)
        {
            // All seats are replaced, with one FamilyPetRaceData per FamilyPetSeats entry in
            // message order.
            _petRaceList.Clear();
            for (int i = 0; i < pbData.FamilyPetSeats.Count; i++)
            {
                var data = new FamilyPetRaceData();
                data.SetData(pbData.FamilyPetSeats[i]);
                _petRaceList.Add(data);
            }
        }

        public bool IsFamilyRacePet(int raceId)
        {
            // True if any seat has this race id. Passing 0 matches seats whose RaceId is 0.
            for (int i = 0; i < _petRaceList.Count; i++)
            {
                if (_petRaceList[i].RaceId == raceId)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion
    }

    /// <summary>
    /// 零食记录
    /// </summary>
    public class FeedRecordData
    {
        /// <summary>
        /// 被动零食记录
        /// </summary>
        public PBFamilyPetFeedRecord Record;

        /// <summary>
        /// 是否是分割符号
        /// </summary>
        public bool IsLabel;

        /// <summary>
        /// 跳过走过得的背景图
        /// </summary>
        public bool IsPass;

        public FeedRecordData(PBFamilyPetFeedRecord pbData, bool isLabel = false, bool isPass = false)
        {
            Record = pbData;
            IsLabel = isLabel;
            IsPass = isPass;
        }
    }

    /// <summary>
    /// Client copy of one race seat. Config and PetList look up config data by raceId each time
    /// they are read.
    /// </summary>
    public class FamilyPetRaceData
    {
        private int raceId;
        private bool hamletGrid;
        private int gridId;
        private bool unavailable;
        private int leftCoolDownTime;
        private int endTime;

        public int RaceId => raceId;
        public bool HamletGrid => hamletGrid;
        public int GridId => gridId;
        public bool Unavailable => unavailable;
        /// <summary>
        /// Counts down from endTime against the current server time and, unlike the auction timers,
        /// is not clamped. For example, endTime 500 at server time 520 gives -20.
        /// </summary>
        public int LeftCoolDownTime => endTime - HotSingleton<ZeroTimerManager>.Ins.ServerTime;

        public ConfigRaceVO Config => HotSingleton<ConfigRaceMgr>.Ins.getVO(raceId);
        public List<ConfigPetTypeVO> PetList => HotSingleton<ConfigPetTypeMgr>.Ins.returnPetList(raceId);

        public void SetData(PBFamilyPetRace pbData)
        {
            raceId = pbData.ConfigId;
            hamletGrid = pbData.HamletGrid;
            gridId = pbData.GridId;
            unavailable = pbData.Unavailable;
            // EndTime is cast to int so it can be subtracted from ServerTime in LeftCoolDownTime.
            endTime = (int)pbData.EndTime;
        }

        /// <summary>
        /// Changes only the race id and leaves the grid and time fields as they were. Config and
        /// PetList then resolve against the new id.
        /// </summary>
        public void SetId(int id)
        {
            raceId = id;
        }
    }
}
