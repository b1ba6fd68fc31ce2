/*
 * Caches the scene's players, NPCs, drops and stalls from map-info messages, keyed by id, along
 * with queues of ids to remove. UpdateThings merges additions into the dictionaries, appends
 * removal ids to the queues and raises a refresh event. RefreshThing later applies the queued
 * removals through ThingMgr and then re-adds every cached object. During a map change or battle it
 * returns early, so the queues wait. ClearForChangeMap empties the caches and queues; a separate
 * region groups boss-kill Things by team, with a cursor that SetCurrTeamID steps and wraps.
 */
using System.Collections.Generic;
using System;
using Zero;
using BrinoVex;
namespace ILGame
{
    class ThingModel : HotSingleton<ThingModel>
    {
        /// <summary>
        /// The player's own role is never stored. The first record for a role is kept, and later
        /// messages do not replace it.
        /// </summary>
        Dictionary<int, ProtoVO.PBUserInfo> usersDic = new Dictionary<int, ProtoVO.PBUserInfo>();//用户信息一样 人
        Dictionary<int, ProtoVO.PBDropsInfo> dropsDic = new Dictionary<int, ProtoVO.PBDropsInfo>();//物品
        Dictionary<int, ProtoVO.PBNpcInfo> npcsDic = new Dictionary<int, ProtoVO.PBNpcInfo>();//NPC信息


        Dictionary<int, ProtoVO.PBStallInfo> stallsDic = new Dictionary<int, ProtoVO.PBStallInfo>();//摊位


        /// <summary>
        /// Pending removal ids: UpdateThings fills them and RefreshThing drains them.
        /// </summary>
        List<int> dUsersList = new List<int>();
        List<int> dDropsList = new List<int>();
        List<int> dNpcsList = new List<int>();
        List<int> dStallsList = new List<int>();

        /// <summary>
        /// Does nothing, so the caches outlive Destroy.
        /// </summary>
        public override void Destroy()
        {
           
        }

        protected override void Init()
        {
            
        }

        //获取玩家当前所在的服务器
        public int GetPlayerServerId(int roleId)
        {
            // Returns 0 for a role not in the cache.
            if (usersDic.ContainsKey(roleId))
            {
                return usersDic[roleId].MainSvrId;
            }
            else
            {
                return 0;
            }
        }

        public void UpdateThings(ProtoVO.AckMapInfo result)
        {
            //用户信息
            for (int i = 0; i < result.Users.Count; i++)
            {

                // Without a main role the user loop stops, so no users from this message are
                // cached. NPCs, drops, stalls and removals are still processed.
                if (ThingMgr.gRole == null)
                {
                    Zero.Log.Red("主角数据异常，请检查！");
                    break;
                }
                if (ThingMgr.gRole == null || ThingMgr.gRole.mData == null || result.Users[i].RoleId != ThingMgr.gRole.mData.roleId)
                {
                    if (!usersDic.ContainsKey(result.Users[i].RoleId))
                    {

                        usersDic.Add(result.Users[i].RoleId, result.Users[i]);
                    }
                }

            }


            //npc信息
            for (int i = 0; i < result.NpcInfos.Count; i++)
            {
                bool needAdd = false;
                // An NPC is kept if its config lists it for the current scene. Otherwise it is
                // kept only if its npcType names one of the dynamic types below.
                if (ConfigNpcMgr.Ins.IsExist(GameSceneMgr.Ins.SceneId, result.NpcInfos[i].ConfigId))
                {
                    needAdd = true;
                }
                else
                {
                    //需要动态更新的类型
                    ConfigNpcVO nv = ConfigNpcMgr.Ins.getVO(result.NpcInfos[i].ConfigId);
                    if (nv != null && !string.IsNullOrEmpty(nv.npcType))
                    {
                        Log.Zero1("npcVO:" + nv.npcType + " id=" + nv.id);
                        // Enum.Parse throws ArgumentException when the string is not a name in
                        // NpcType.
                        NpcType npcType = (NpcType)Enum.Parse(typeof(NpcType), nv.npcType);
                        switch (npcType)//后台编辑
                        {
                            case NpcType.changeevent:
                            case NpcType.activity_202:
                            case NpcType.activity_200:
                            case NpcType.activity_208:
                            case NpcType.boos_war_1:
                            case NpcType.activity116310:
                            case NpcType.activity_320000:
                            case NpcType.gang_battle:
                            case NpcType.immediate_battle:
                            case NpcType.elf_battle:
                            case NpcType.runingBattle_Npc:
                            case NpcType.activity_900000:
                            case NpcType.tribe_flag:
                            case NpcType.tribe_material:
                            case NpcType.tribe_resurrection:
                            case NpcType.tribe_flag_dress:
                            case NpcType.activity_700000:
                            case NpcType.businessman:
                            case NpcType.mainTask_gang:
                            case NpcType.sideTask_gang:
                            case NpcType.runeRoninBattle:
                            case NpcType.qixiBirdBattle:
                            case NpcType.qixiBirdLeave:
                            case NpcType.qixiBirdGift:
                            case NpcType.NationalHorseBattle:
                            case NpcType.NationalHorseLeave:
                            case NpcType.NationalHorseGift:
                            case NpcType.FamilyEliteMonster:
                            case NpcType.WorldMonster:
                                needAdd = true;
                                break;
                            case NpcType.WorldPlayerStatue:
                                {
                                    needAdd = true;
                                }
                                break;

                            // Any other type is logged and the NPC is dropped.
                            default:
                                Log.ZeroError("没添加动态的NPC类型npcType:" + nv.npcType);
                                break;
                        }
                    }
                    else
                    {
                        // A missing config or an empty type drops the NPC with an error log.
                        Log.ZeroError("ConfigNpc:{0},npcType 的类型是空的！！！！", result.NpcInfos[i].ConfigId);
                    }
                }

                if (needAdd)
                {
                    // Upsert by instance Id, so a newer message replaces older NPC data.
                    if (!npcsDic.ContainsKey(result.NpcInfos[i].Id))
                    {
                        npcsDic.Add(result.NpcInfos[i].Id, result.NpcInfos[i]);
                    }
                    else
                    {
                        npcsDic[result.NpcInfos[i].Id] = result.NpcInfos[i];
                    }
                }
                
            }
            //物品
            for (int i = 0; i < result.Drops.Count; i++)
            {
                // Drops are upserted by Id.
                if (!dropsDic.ContainsKey(result.Drops[i].Id))
                {
                    dropsDic.Add(result.Drops[i].Id, result.Drops[i]);
                }
                else
                {
                    dropsDic[result.Drops[i].Id] = result.Drops[i];
                }
            }
            //摊位
            for (int i = 0; i < result.StallObjs.Count; i++)
            {
                // Stalls are upserted by Id.
                if (!stallsDic.ContainsKey(result.StallObjs[i].Id))
                {
                    stallsDic.Add(result.StallObjs[i].Id, result.StallObjs[i]);
                }
                else
                {
                    stallsDic[result.StallObjs[i].Id] = result.StallObjs[i];
                }
            }



            // Removals are only queued here. An id both added and removed in one message stays
            // cached until RefreshThing drops it.
            for (int i = 0; i < result.DUsers.Count; i++)
            {
                dUsersList.Add(result.DUsers[i]);
            }

            for (int i = 0; i < result.RemoveNpcInfos.Count; i++)
            {
                dNpcsList.Add(result.RemoveNpcInfos[i]);
            }

            for (int i = 0; i < result.RemoveDrops.Count; i++)
            {
                dDropsList.Add(result.RemoveDrops[i]);
            }

            for (int i = 0; i < result.RemoveStallObjs.Count; i++)
            {
                dStallsList.Add(result.RemoveStallObjs[i]);
            }

            EventID.SCENE_REFRESH_THING.gameEventNotifyAll();


            // Fires whenever the message carried NPCs, even if every one of them was filtered out.
            if (result.NpcInfos.Count > 0)
            {
                EventID.Guide_Map_Npc.gameEventNotifyAll();
            }
        }

        public void RefreshThing()
        {
            // Returning early keeps the queues intact, so the removals apply on a later call.
            if (GlobalMgr.playerModel.IsChangeMap)
            {
                return;
            }
            if (HotSingleton<SettingModel>.Ins.returnIsBattle())
            {
                return;
            }

            //删除人
            for (int i = 0; i < dUsersList.Count; i++)
            {

                // removeObj is called for every queued id, even one that was never cached;
                // removeTribeDie runs only for a cached user.
                ThingMgr.Ins.removeObj(dUsersList[i]);
                if (usersDic.ContainsKey(dUsersList[i]))
                {
                    usersDic.Remove(dUsersList[i]);
                    ThingMgr.Ins.removeTribeDie(dUsersList[i]);
                }
            }
            dUsersList.Clear();

            //移除drop BUFF 技能符

            for (int i = 0; i < dDropsList.Count; i++)
            {
                ThingMgr.Ins.removeObj(dDropsList[i]);
                if (dropsDic.ContainsKey(dDropsList[i]))
                {
                    dropsDic.Remove(dDropsList[i]);
                }
            }
            dDropsList.Clear();

            //移除npc
            for (int i = 0; i < dNpcsList.Count; i++)
            {
                ThingMgr.Ins.removeObj(dNpcsList[i]);
                if (npcsDic.ContainsKey(dNpcsList[i]))
                {
                    npcsDic.Remove(dNpcsList[i]);
                }
            }
            dNpcsList.Clear();

            //移除摊位
            for (int i = 0; i < dStallsList.Count; i++)
            {
                ThingMgr.Ins.removeObj(dStallsList[i]);
 
                if (stallsDic.ContainsKey(dStallsList[i]))
                {
                    stallsDic.Remove(dStallsList[i]);
                }
            }
            dStallsList.Clear();
          

            //添加
            foreach (var u in usersDic)
            {
                ThingMgr.Ins.addUsers(u.Value);
            }

            foreach (var u in npcsDic)
            {
                ThingMgr.Ins.addNpc(u.Value);
            }

            foreach (var u in dropsDic)
            {
                ThingMgr.Ins.addDropItem(u.Value);
            }

            foreach (var u in stallsDic)
            {
                ThingMgr.Ins.AddStall(u.Value);
            }
        }

        public void ClearForChangeMap()
        {
            // Clears every cache and queue; the boss-kill data below is left as it is.
            dNpcsList.Clear();
            npcsDic.Clear();

            dDropsList.Clear();
            dropsDic.Clear();

            dUsersList.Clear();
            usersDic.Clear();

            dStallsList.Clear();
            stallsDic.Clear();

        }

        /// <summary>
        /// True when (x, y) lies outside the box of half-size width by height around the player;
        /// edges count as inside. Player at 10,10 with 5,5: x 15 keeps, x 16 removes.
        /// </summary>
        public bool FilterRemoveObj(int x, int y, int width, int height)
        {
            int minX = HotSingleton<PlayerModel>.Ins.PlayerData.Pox - width;
            int maxX = HotSingleton<PlayerModel>.Ins.PlayerData.Pox + width;
            int minY = HotSingleton<PlayerModel>.Ins.PlayerData.Poy - height;
            int maxY = HotSingleton<PlayerModel>.Ins.PlayerData.Poy + height;

            // With width and height of 0, only the player's exact position is kept.
            if (x >= minX && x <= maxX && y >= minY && y <= maxY)
            {
                return false;
            }
            else
            {
                return true;
            }
        }



        #region 杰斯 我们活下来了 模式通关队伍信息

        /// <summary>
        /// Keyed by the worldBossKillTeam value of each added BaseData.
        /// </summary>
        private Dictionary<int, List<Thing>> mKillersDic = new Dictionary<int, List<Thing>>();  //key是队伍id，List<Thing>是所有队员,Thing是队员的Thing(由服务器发送)
        private Dictionary<Thing, BaseData> mKillersBaseDataDic = new Dictionary<Thing, BaseData>();    //key是Thing,BaseData是队员的boss数据
        /// <summary>
        /// A 1-based position stepped by SetCurrTeamID and wrapped against the number of teams in
        /// mKillersDic.
        /// </summary>
        private int CurrTeamID = 1; //这里是当前的队伍ID,ID指查看击杀BOSS队伍哪一队，从1到MaxTeamID查看当前活着队伍

        //添加击杀to队伍信息
        public void AddKillers(Thing thing, BaseData npcData)
        {
            // Appends without a duplicate check, so a Thing added twice appears twice in the list.
            // The BaseData entry is simply overwritten.
            if (mKillersDic.ContainsKey(npcData.worldBossKillTeam))
            {
                mKillersDic[npcData.worldBossKillTeam].Add(thing);
            }
            else
            {
                List<Thing> mList = new List<Thing>();
                mList.Add(thing);
                mKillersDic.Add(npcData.worldBossKillTeam, mList);
            }
            mKillersBaseDataDic[thing] = npcData;
        }
        //获取队员BaseData
        public Dictionary<Thing, BaseData> GetKillersBaseDataDic()
        {
            // Returns the live dictionary.
            return mKillersBaseDataDic;
        }
        //获取击杀队伍
        public List<Thing> GetKillersByTeamID(int teamID)
        {
            if (mKillersDic.ContainsKey(teamID))
            {
                // Returns null for an unknown team id.
                return mKillersDic[teamID];
            }
            else
            {
                return null;
            }
        }
        //获取击杀队伍
        public Dictionary<int, List<Thing>> GetKillers()
        {
            return mKillersDic;
        }
        //设置队伍id
        public void SetCurrTeamID(int value)
        {
            // Adds the step, then wraps. With 3 teams, stepping -1 from 1 gives 0, which wraps to
            // 3, and stepping +1 from 3 gives 4, which wraps to 1. With no teams, a backward step
            // ends at 0 and a forward or zero step at 1.
            CurrTeamID += value;
            if (value < 0)
            {
                if (CurrTeamID < 1)
                {
                    CurrTeamID = mKillersDic.Count;
                }
            }
            else
            {
                if (mKillersDic.Count == 0)
                {
                    CurrTeamID = 1;
                }
                else
                {
                    if (mKillersDic.Count < CurrTeamID && mKillersDic.Count > 0)
                    {
                        CurrTeamID = 1;
                    }
                   
                }
            }
        }
        //获取队伍id
        public int GetCurrTeamID()
        {
            return CurrTeamID;
        }

        #endregion

    }


}
