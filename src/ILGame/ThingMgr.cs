/*
 * Keeps the registry of map objects (the player's own role, other players, NPCs, stalls and drops)
 * and builds, refreshes and tears down their scene presentation. Server and config data are copied
 * into a BaseData, handed to addObj, which either updates an existing Thing or creates one and
 * renders it through renderOnePlayer and renderOnePlayerToScene. Objects live in mAllObjs keyed by
 * roleId, while battle objects registered through Init go to a separate list. The static gRole is
 * shared across the game, and createRole must run before updatePlayerData or any removal, since
 * those read gRole.mData. A per-uid revive countdown in tribeDieDic is ticked whenever the tribe
 * player list is rebuilt.
 */
using ProtoVO;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using BrinoVex;
using FairyGUI;

namespace ILGame
{
    /// <summary>
    /// Hot-reloadable singleton that owns all map Things; other code reaches it through its
    /// instance or the static gRole.
    /// </summary>
    class ThingMgr : HotSingleton<ThingMgr>
    {
        /// <summary>
        /// The local player's role, shared statically; created lazily by createRole or
        /// updatePlayerData and set back to null by RemoveRole and Dispose.
        /// </summary>
        public static Role gRole = null;
        //Dictinary<ID,Thing>
        private Dictionary<int, Thing> mAllObjs = new Dictionary<int, Thing>();
        /// <summary>
        /// Local z of each character as recorded when it was rendered; RestAllThingPosZ walks these
        /// keys to put characters back after they were pushed to -1000.
        /// </summary>
        private Dictionary<Thing, int> mAllObjsPosZ = new Dictionary<Thing, int>();
        /// <summary>
        /// Battle-only Things created by InsertFightObj; they are not in mAllObjs and are released
        /// only by DisposeFightThing.
        /// </summary>
        private List<Thing> mfightObjs = new List<Thing>();

        /// <summary>
        /// Reused scratch buffer returned by getAllPlayer and getTribeAllPlayer, keyed by uId; each
        /// call clears it, so a dictionary from an earlier call is emptied and refilled.
        /// </summary>
        private Dictionary<int, Thing> tribeTempObjs = new Dictionary<int, Thing>();

        /// <summary>
        /// Revive countdown per player uid; getTribeAllPlayer seeds entries from tribeReviveTime
        /// and lowers sec by one on each later call.
        /// </summary>
        public Dictionary<int, TribeDieData> tribeDieDic = new Dictionary<int, TribeDieData>();
        /// <summary>
        /// One countdown entry: the player's uid and the seconds still remaining, never driven
        /// below zero by getTribeAllPlayer.
        /// </summary>
        public class TribeDieData
        {
            public int uid;
            public long sec;
            public TribeDieData(int uid, long sec)
            {
                this.uid = uid;
                this.sec = sec;
            }
        }

        public override void Destroy()
        {

        }
        #region Override
        /// <summary>
        /// Hooks the battle manager so each battle object it creates is wrapped as a Thing by
        /// InsertFightObj.
        /// </summary>
        protected override void Init()
        {
            GlobalMgr.battleMgr.RegisterBattleThing(InsertFightObj);
        }

        /// <summary>
        /// Wraps a battle character in a new Player: the raw object is cast to the battle ThingObj
        /// and the long id is narrowed to int. The Thing goes only into mfightObjs, so getObj and
        /// the map lists never see it.
        /// </summary>
        private void InsertFightObj(object obj,long uId)
        {
            Thing item = createFromPool(GThingType.player);
            item.mCharacter = (GameStone.ThingObj)obj;
            item.uId = (int)uId;
            item.addDispatcher2((int)GThingType.player, false);
            mfightObjs.Add(item);
        }

        #endregion

        #region 主角相关-----------------
        private void ThingMoveAction(int dir, string path)
        {
   
        }

        private void MainRoleMoveAction(int dir, int x, int y)
        {
          
        }

        /// <summary>
        /// Builds the local role from the player model, then attaches it to the scene. setData has
        /// to come first because the animation type, name label and own-object display all read the
        /// data it stores. The two callbacks registered afterwards send each move path to the
        /// server through ReqPlayerMove and pass each position change to playerMoveEvent; movement
        /// is switched on last.
        /// </summary>
        public void createRole()
        {
            RoleData playerData = GlobalMgr.playerModel.PlayerData;
            if (gRole == null)
                gRole = new Role();

            BaseData td = new BaseData();
            td.ainId = playerData.Ani;
            td.roleId = playerData.RoleId;
            td.roleName = playerData.RoleName;
            td.roleIcon = playerData.RoleIcon;
            td.rideModelId = playerData.RideModelId;
            td.mainSvrId = playerData.ServerId;
            td.petRank = playerData.PetRank;
            td.skins = playerData.SkinId;
            td.wearTitleId = playerData.TitleId;
            td.dir = playerData.Direction;
            td.thingType = 1;
            td.level = playerData.Level;
            td.transmigration = playerData.Transmigration;
            td.clanName = playerData.FamilyName;
            td.clanId = playerData.FamilyId;
            td.x = playerData.Pox;
            td.y = playerData.Poy;
            td.sceneId = playerData.SceneId;
            td.auraId = playerData.AuraId;
            td.leader = playerData.Leader;
            td.serverId = playerData.ServerId;
            td.chiefId = playerData.ChiefId;
            td.chiefJobID = playerData.ChiefJob;
            td.serverName = playerData.ServerName;
            gRole.setData(td);
            gRole.getAnimationType();
            gRole.SetYouself(true);
            gRole.show(false);
            gRole.showOwnGameObj();
            gRole.showPlayerSenceName();

            GlobalMgr.playerMgr.RegisterMoveListSendServerAction((int dir, List<int> sendMovePath) => { GlobalMgr.proxyMgr.thingProxy.ReqPlayerMove(dir, sendMovePath); });
            GlobalMgr.playerMgr.RegisterRoleMoveLuaSysAction((int dir, int x, int y) => { playerMoveEvent(dir, x, y); });
            GameStone.XSingleton<GameStone.PlayerMgr>.Singleton.SetMovable(true);
        }


        /// <summary>
        /// Refreshes the local role from the player model. It does nothing until createRole has
        /// given gRole data. Old appearance values are captured before setData overwrites mData, so
        /// the later comparison can tell whether the model must be rebuilt.
        /// </summary>
        public void updatePlayerData()
        {
            RoleData playerData = GlobalMgr.playerModel.PlayerData;
            if (gRole == null)
                gRole = new Role();

            if (gRole.mData == null)
                return;

            // Snapshot of the appearance fields as they were before this refresh.
            BaseData oldData = new BaseData();
            oldData.ainId = gRole.mData.ainId;
            oldData.skins = gRole.mData.skins;
            oldData.rideModelId = gRole.mData.rideModelId;
            oldData.auraId = gRole.mData.auraId;

            BaseData td = new BaseData();
            td.ainId = playerData.Ani;
            td.serverId = playerData.ServerId;
            td.serverName = playerData.ServerName;
            td.roleId = playerData.RoleId;
            td.roleName = playerData.RoleName;
            td.roleIcon = playerData.RoleIcon;
            td.rideModelId = playerData.RideModelId;
            td.mainSvrId = playerData.ServerId;
            td.petRank = playerData.PetRank;
            td.skins = playerData.SkinId;
            td.wearTitleId = playerData.TitleId;
            td.dir = playerData.Direction;
            td.thingType = 1;
            td.level = playerData.Level;
            td.transmigration = playerData.Transmigration;
            td.clanId = playerData.FamilyId;
            td.clanName = playerData.FamilyName;
            td.clanName = "";
            td.x = playerData.Pox;
            td.y = playerData.Poy;
            td.sceneId = playerData.SceneId;
            td.auraId = playerData.AuraId;
            td.leader = playerData.Leader;
            td.chiefId = playerData.ChiefId;
            td.chiefJobID = playerData.ChiefJob;
            gRole.setData(td);
            int type = gRole.getAnimationType();
            gRole.SetYouself(true);

            // Character and animator are rebuilt only when animation id, skin or ride model
            // changed; an aura change alone is handled by showOrConcealEffect below, which runs on
            // every refresh.
            if (oldData.ainId != td.ainId || oldData.skins != td.skins||oldData.rideModelId!=td.rideModelId)
            {
                gRole.addCharacter();
                gRole.addAnimator();
                int mdir = gRole.mData.dir;
                int type1 = gRole.mData.thingType;
                // Direction is applied only for NPC, player and own-role types, using the
                // animation type returned by getAnimationType above.
                if (type1 == (int)GThingType.npc || type1 == (int)GThingType.player || type1 == (int)GThingType.gRole)
                    gRole.changeActionDirection(type, mdir);
                gRole.addDispatcher2(type1);
            }
            gRole.showPlayerSenceName();

            gRole.showOrConcealEffect(gRole.mData.petRank, gRole.mData.auraId);
            gRole.showOwnGameObj();
        }

        /// <summary>
        /// Turns every drop with dropType 1 owned by the given role towards that role's tile. For
        /// example, a drop at (5,5) and a role at (7,5) give the vector (2,0), which
        /// DiamondVector2IntToDirection maps to a direction on the diamond grid.
        /// </summary>
        public void updatePlayerDropPetDir(BaseData data)
        {
            BaseData td = data;
            foreach (KeyValuePair<int, Thing> item in mAllObjs)
            {
                if (item.Value != null && item.Value.mData != null && item.Value.mData.thingType == (int)GThingType.drop && item.Value.mData.dropType == 1 && item.Value.mData.dropRoleId == td.roleId)
                {
                    GameStone.Direction dirPointTo = GameStone.Direction.Center;
                    Vector2Int current = new Vector2Int(item.Value.mPosition.x, item.Value.mPosition.y);
                    Vector2Int end = new Vector2Int(td.x, td.y);
                    Vector2Int IVec = end - current;
                    dirPointTo = GameStone.DirectionExtension.DiamondVector2IntToDirection(IVec);
                    item.Value.changeDirection((int)dirPointTo);
                }
            }
        }

        /// <summary>
        /// Called through the move callback registered in createRole; updates the role's position
        /// and direction, then notifies all listeners of PLAYER_MAP_POS_CHANGE_EVENT.
        /// </summary>
        public void playerMoveEvent(int dir, int pox, int poy)
        {
            ThingMgr.gRole.updateLuaPosition(pox, poy, dir);
            BrinoVex.EventID.PLAYER_MAP_POS_CHANGE_EVENT.gameEventNotifyAll();
        }
        #endregion

        /// <summary>
        /// Applies a server user-info update to a player already in the registry; unknown role ids
        /// are ignored.
        /// </summary>
        public void playerInfoUpdate(PBUserInfo data)
        {
            #region 用户信息更新
            Thing td = getObj(data.RoleId);
            if (td != null)
            {
                td.mData.roleName = data.RoleName;
                td.mData.level = data.Level;
                td.mData.transmigration = data.Transmigration;
                td.mData.fightState = data.FightState;
                td.mData.watchState = data.WatchState;
                td.mData.leader = data.Leader;
                td.mData.clanName = data.ClanName;
                td.mData.clanId = data.ClanId;
                td.mData.wearTitleId = data.WearTitleId;
                td.mData.mouth = data.Mouth;
                td.mData.nose = data.Nose;
                td.mData.eye = data.Eye;
                td.mData.mainSvrId = data.MainSvrId;
                td.mData.serverName = data.ServerName;
                // Chief id and chief job are copied only when their flags are set, so an update
                // without them keeps the old values.
                if (data.ChiefIdFlag_)
                {
                    td.mData.chiefId = data.ChiefId;
                }
                if (data.ChiefJobFlag_)
                {
                    td.mData.chiefJobID = data.ChiefJob;
                }
                // The used-names list is cleared and refilled, so it ends up holding exactly the
                // names in this update.
                if (td.mData.usedNames != null)
                {
                    td.mData.usedNames.Clear();
                }
                td.mData.tribeDie = data.TribeDie;
                td.mData.tribeReviveTime = data.TribeReviveTime;

                foreach (string i in data.UsedNames)
                {
                    td.mData.usedNames.Add(i);
                }
                td.mData.roleIcon = data.RoleIcon;
                // The comparison runs before the fields are overwritten, so updateAnimation runs
                // only on a real change of ride, animation id or skin.
                if (td.mData.rideModelId != data.RidePetModelId || td.mData.ainId != data.Ani || td.mData.skins != data.SkinId)
                {
                    td.mData.ainId = data.Ani;
                    td.mData.rideModelId = data.RidePetModelId;
                    td.mData.skins = data.SkinId;
                    td.updateAnimation();
                }
                td.showPlayerSenceName();

                if (data.DirectionFlag_)
                {
                    td.changeDirection(data.Direction);
                }

                // Typenum 1 limits the model setting to this one Thing instead of all players.
                setPlayerModelShowHide(td, 1);

                // Effects are refreshed only when pet rank or aura actually changed.
                if (td.mData.petRank != data.PetRank || td.mData.auraId != data.AuraId)
                {
                    td.mData.petRank = data.PetRank;
                    td.mData.auraId = data.AuraId;
                    td.showOrConcealEffect(td.mData.petRank, td.mData.auraId);
                }
            }
            #endregion
        }

        /// <summary>
        /// Re-shows a known team member and reapplies the model and name settings; skipped when the
        /// Thing or its character is missing.
        /// </summary>
        public void teamMemberInfoUpdate(PBSimplePlayerInfo data)
        {
            #region 用户信息更新
            Thing td = getObj(data.RoleId);
            if (td == null || td.mCharacter == null)
            {
                return;
            }

            td.show(true);
            setPlayerModelShowHide(td, 1);
            setPlayerNameShowHide(td, 1);
            #endregion
        }

        /// <summary>
        /// Same as the overload above, but also copies the leader flag from the team entry before
        /// re-showing.
        /// </summary>
        public void teamMemberInfoUpdate(PBTeamMember data)
        {
            #region 用户信息更新
            Thing td = getObj(data.PlayerSimpleInfo.RoleId);
            if (td == null || td.mCharacter == null)
            {
                return;
            }

            td.mData.leader = data.Leader;
            td.show(true);
            setPlayerModelShowHide(td, 1);
            setPlayerNameShowHide(td, 1);
            #endregion
        }

        #region 游戏对象相关-------------
        /// <summary>
        /// Creates an NPC from config. Entries missing from the config manager or with hiding not
        /// zero are skipped. Enum.Parse turns the npcType string into NpcType and throws if the
        /// string names no member. The object is keyed by edata.npcID and placed at borncenter[0],
        /// borncenter[1].
        /// </summary>
        public void addNpc(ConfigNpcVO edata)
        {
            int roleId = edata.id;
            BaseData td = new BaseData();
            ConfigNpcVO info = HotSingleton<ConfigNpcMgr>.Ins.getVO(roleId);
            if (info == null ||info.hiding != 0)
            {
                return;
            }
            int dir = info.dir;
            int tptype = (int)GThingType.npc;
            NpcType nType = (NpcType)Enum.Parse(typeof(NpcType), info.npcType);
            // Transfer points are still created through the npc branch of addObj, but their stored
            // thingType becomes transferPoint.
            if (nType == NpcType.transfer_point)
            {
                tptype = (int)GThingType.transferPoint;
            }
            int wpnid = 0;
            // Since wpnid starts at zero, the config graphic id is always used here, and a graphic
            // id of zero or less skips the NPC.
            wpnid = wpnid > 0 ? wpnid : info.graphicname;
            if (wpnid <= 0)
            {
                return;
            }

            string clanStr = "";
            int titleId = 116000;
            td.roleId = edata.npcID;
            td.roleName = FGUIUtils.GetStringByLangID(edata.name, false);
            td.sceneId = info.floorid;
            td.x = info.borncenter[0];
            td.y = info.borncenter[1];
            td.attris = "";
            td.roleIcon = "0";
            td.mainSvrId = 0;
            td.level = 1;
            td.skins = wpnid;
            td.ainId = wpnid;
            td.rideModelId = 0;
            td.npcType = (int)nType;
            td.shopNpcId = info.shopNpcId;
            td.enemy = info.enemy;
            td.dir = dir;
            td.npcID = info.npcID;
            td.thingType = tptype;
            td.nomalMainMsg = FGUIUtils.GetStringByLangID(info.NomalMainMsg, true);
            td.petRank = 0;
            td.npcFightJudge = info.npcFightJudge;
            td.npcTitleID = titleId;
            td.clanName = clanStr;
            td.auraId = 0;

            addObj(GThingType.npc, td.roleId, td);
        }

        /// <summary>
        /// Creates or refreshes an NPC from server data, filling gaps from the config entry for
        /// data.ConfigId. Hidden or unknown config entries are skipped.
        /// </summary>
        public void addNpc(PBNpcInfo data)
        {
            ConfigNpcVO info = HotSingleton<ConfigNpcMgr>.Ins.getVO(data.ConfigId);
            if (data.ConfigId == 200004)
                Zero.Log.Zero1($"==NPC==>id = {data.Id},npcId ={data.ConfigId},mapId = {info.floorid},x,y=({data.X},{data.Y})");
            if (info == null ||info.hiding != 0)
            {
                return;
            }
            // Directions run 0 to 7; any config value above 7 falls back to 0.
            int dir = info.dir > 7 ? 0 : info.dir;
            int tptype = (int)GThingType.npc;

            // An empty npcType keeps npc_null and logs the ids, instead of letting Enum.Parse
            // throw.
            NpcType nType = NpcType.npc_null;
            if (!string.IsNullOrEmpty(info.npcType))
            {
                nType = (NpcType)Enum.Parse(typeof(NpcType), info.npcType);
            }
            else
            {
                Zero.Log.Zero1("==找不到NPC的ConfigId =" + data.ConfigId + "||Id = " + data.Id + "||NpcType ==" + info.npcType);
            }
            if (nType == NpcType.transfer_point)
            {
                tptype = (int)GThingType.transferPoint;
            }
            // The server animation id wins when positive; otherwise the config graphic is used,
            // and if both are zero or less the NPC is not created.
            int wpnid = data.Ani;
            wpnid = wpnid > 0 ? wpnid : info.graphicname;
            if (wpnid <= 0)
            {
                return;
            }

            string clanStr = data.ClanName;

            BaseData td = new BaseData();
            td.roleId = data.Id;
            // Name choice: inside the tribe the server name is passed through the colour filter;
            // outside, statues keep the server name and all other NPCs use the localized config
            // name.
            if (HotSingleton<ChiefModel>.Ins.CheckInTribe())
            {
                td.roleName = HotSingleton<ConfigColorMgr>.Ins.StrFilter(data.RoleName);
            }
            else
            {
                if (nType == NpcType.WorldPlayerStatue)
                {
                    td.roleName = data.RoleName;
                }
                else
                {
                    td.roleName = FGUIUtils.GetStringByLangID(info.name, false);
                }
            }

            td.sceneId = info.floorid;
            // A config birth point takes priority; only when borncenter is empty does the server
            // position apply.
            if (info.borncenter.Count == 0)
            {
                td.x = data.X;
                td.y = data.Y;
            }
            else
            {
                td.x = info.borncenter[0];
                td.y = info.borncenter[1];
            }
            td.attris = "";
            td.roleIcon = "0";
            td.mainSvrId = 0;
            td.level = 1;
            td.skins = data.SkinId;
            td.ainId = wpnid;
            td.rideModelId = data.RideModelId;
            td.npcType = (int)nType;
            td.shopNpcId = info.shopNpcId;
            td.enemy = info.enemy;
            td.dir = dir;
            td.petRank = 0;
            td.npcID = info.npcID;
            td.thingType = tptype;
            td.nomalMainMsg = FGUIUtils.GetStringByLangID(info.NomalMainMsg, true);
            td.npcFightJudge = info.npcFightJudge;
            td.npcTitleID = info.npcTitleID;
            td.clanName = clanStr;
            td.auraId = 0;
            td.maxHp = data.MaxHp;
            td.hp = data.Hp;
            td.readyEndTime = data.ReadyEndTime;
            td.challengeEndTime = data.ChallengeEndTime;
            td.familyBossState = data.FamilyBossState;
            td.worldBossKillerText = data.WorldText;
            td.worldBossKillTeam = data.WorldBossKillTeam;

            var npc =addObj(GThingType.npc, td.roleId, td);
            // Obelisks get their copy-style bar only while the player is in the tribe.
            if (HotSingleton<ChiefModel>.Ins.CheckInTribe() && td.npcType == (int)NpcType.BattleObelisk)
            {
                npc.showCopyNpcBar();
            }

            //If it is a world boss, you must enter a team to see it.
            if (td.npcType == (int)NpcType.WorldBoss)
            {
                // A world boss also requests the boss panel, applies its shader and registers its
                // killers; it stays active only when the current team id equals worldBossKillTeam.
                HotSingleton<ProxyMgr>.Ins.worldBossProxy.ReqWorldBossPanel();
                npc.SetShaderStone();
                ThingModel.Ins.AddKillers(npc, td);
                if (ThingModel.Ins.GetCurrTeamID() == td.worldBossKillTeam)
                    npc.SetActive(true);
                else
                    npc.SetActive(false);
            }
        }

        /// <summary>
        /// Creates a stall as a drop Thing. The stall id becomes the registry key (roleId) while
        /// the owner's id goes to id and dropRoleId, and every stall uses model 57000.
        /// </summary>
        public void AddStall(PBStallInfo data)
        {
            BaseData td = new BaseData();
            td.id = data.RoleId;
            td.roleId = data.Id;
            td.roleName = data.StallName;
            td.sceneId = 0;
            td.x = data.X;
            td.y = data.Y;
            td.attris = "";
            td.roleIcon = "";
            td.mainSvrId = 1;
            td.level = 1;
            td.skins = 57000;
            td.ainId = 57000;
            td.rideModelId = 0;
            td.dropRoleId = data.RoleId;
            td.dropType = data.Type;
            td.thingType = (int)GThingType.drop;
            td.petRank = 0;
            td.auraId = 0;

            addObj(GThingType.drop, td.roleId, td);
        }

        public void fireworksEffectShow()
        {
        }

        /// <summary>
        /// Creates a drop from server data. Type 1 takes its name and model from the enemy base
        /// config, type 0 takes name and icon from the item config, and any other type or a null
        /// argument adds nothing.
        /// </summary>
        public void addDropItem(PBDropsInfo data)
        {
            if (data != null)
            {
                if (data.Type == 1)
                {
                    string name = HotSingleton<ConfigEnemyBaseMgr>.Ins.getEnemyBaseName(data.ModelId);
                    int modelId = HotSingleton<ConfigEnemyBaseMgr>.Ins.getEnemyBaseModelId(data.ModelId);
                    BaseData td = new BaseData();
                    td.roleId = data.Id;
                    td.roleName = name;
                    td.sceneId = 0;
                    td.x = data.X;
                    td.y = data.Y;
                    td.roleIcon = "" + data.ModelId;
                    td.mainSvrId = 1;
                    td.level = 1;
                    // A non-zero skin from the server replaces the enemy base model for display,
                    // while ainId keeps the base model id.
                    if (data.SkinId != 0)
                    {
                        td.skins = data.SkinId;
                    }
                    else
                    {
                        td.skins = modelId;
                    }
                    td.ainId = modelId;
                    td.rideModelId = 0;
                    td.level = data.Level;
                    td.dropRoleId = data.RoleId;
                    td.dropType = data.Type;
                    td.thingType = 99;
                    td.petRank = data.PetRank;
                    td.auraId = 0;

                    addObj(GThingType.drop, td.roleId, td);
                }
                else if (data.Type == 0)
                {
                    Item dai = FGUIUtils.CreateItemData(data.ModelId);
                    BaseData td = new BaseData();
                    td.roleId = data.Id;
                    td.roleName = FGUIUtils.GetItemName(data.ModelId, false);
                    td.sceneId = 0;
                    td.x = data.X;
                    td.y = data.Y;
                    td.roleIcon = "" + data.ModelId;
                    td.mainSvrId = 1;
                    td.level = 1;
                    td.skins = dai.Icon;
                    td.ainId = dai.Icon;
                    td.rideModelId = 0;
                    td.level = data.Level;
                    td.dropNum = data.Num;
                    td.dropRoleId = data.RoleId;
                    td.dropType = data.Type;
                    td.thingType = 99;
                    td.petRank = 0;
                    td.auraId = 0;

                    addObj(GThingType.drop, td.roleId, td);
                }
            }
        }

        /// <summary>
        /// Returns null when the id is not registered.
        /// </summary>
        public Thing getObj(int roleId)
        {
            if (mAllObjs.ContainsKey(roleId))
            {
                return mAllObjs[roleId];
            }
            return null;
        }

        /// <summary>
        /// Returns the live registry itself, so changes by the caller affect this manager.
        /// </summary>
        public Dictionary<int, Thing> getAllObj()
        {
            if (mAllObjs != null)
            {
                return mAllObjs;
            }
            return null;
        }

        /// <summary>
        /// Collects players and the own role from the registry into the shared buffer, keyed by
        /// uId. Nothing else is touched, unlike getTribeAllPlayer.
        /// </summary>
        public Dictionary<int, Thing> getAllPlayer()
        {
            this.tribeTempObjs.Clear();
            if (this.mAllObjs != null)
            {
                foreach (Thing item in mAllObjs.Values)
                {
                    if (item.mType == (int)GThingType.player || item.mType == (int)GThingType.gRole)
                    {
                        this.tribeTempObjs.Add(item.uId, item);
                    }
                }
            }
            return tribeTempObjs;
        }

        /// <summary>
        /// Collects players like getAllPlayer, and also ticks the revive countdown. A uid seen for
        /// the first time is seeded with its tribeReviveTime; a known uid drops by one and stops at
        /// zero, so a seed of 3 reads 2, 1, 0, 0 on the next four calls.
        /// </summary>
        public Dictionary<int, Thing> getTribeAllPlayer()
        {
            this.tribeTempObjs.Clear();
            if (this.mAllObjs != null)
            {
                foreach (Thing item in mAllObjs.Values)
                {
                    if (item.mType == (int)GThingType.player || item.mType == (int)GThingType.gRole)
                    {
                        this.tribeTempObjs.Add(item.uId, item);
                        if (tribeDieDic.ContainsKey(item.uId))
                        {
                            tribeDieDic[item.uId].sec = tribeDieDic[item.uId].sec <= 0 ? 0 : tribeDieDic[item.uId].sec - 1;
                        }
                        else
                        {
                            tribeDieDic.Add(item.uId, new TribeDieData(item.uId, item.mData.tribeReviveTime));
                        }
                    }
                }
            }
            return tribeTempObjs;
        }

        /// <summary>
        /// Returns the live countdown dictionary, not a copy.
        /// </summary>
        public Dictionary<int, TribeDieData> GetTribeDieSec()
        {
            return this.tribeDieDic;
        }

        /// <summary>
        /// Replaces the countdown dictionary with the caller's instance; later ticks change that
        /// instance.
        /// </summary>
        public void SetTribeDie(Dictionary<int, TribeDieData> dic)
        {
            this.tribeDieDic = dic;
        }

        public void removeTribeDie(int uid)
        {
            if (tribeDieDic.ContainsKey(uid))
            {
                tribeDieDic.Remove(uid);
            }
        }

        /// <summary>
        /// Ticks the countdown through getTribeAllPlayer, then gives each player its die flag and
        /// remaining seconds; a uid without an entry is shown with 0.
        /// </summary>
        public void updateAllPlayTribeInfo()
        {
            Dictionary<int, Thing> tempList = getTribeAllPlayer();

            foreach (KeyValuePair<int, Thing> kv in tempList)
            {
                int tempUid = kv.Key;
                long sec = 0;
                if (tribeDieDic.ContainsKey(tempUid))
                {
                    sec = tribeDieDic[tempUid].sec;
                }
                kv.Value.updateTribeRevive(tempUid, kv.Value.mData.tribeDie, sec);
            }
        }

        /// <summary>
        /// Uses getAllPlayer so hiding the revive time does not tick the countdown.
        /// </summary>
        public void HideAllPlayerTribeInfo()
        {
            Dictionary<int, Thing> tempList = getAllPlayer();

            foreach (KeyValuePair<int, Thing> kv in tempList)
            {
                kv.Value.hideTribeReviveTime();
            }
        }

        /// <summary>
        /// Builds a new instance for each call and keeps no pool; any type without a branch here,
        /// such as gRole or transferPoint, yields null.
        /// </summary>
        public Thing createFromPool(GThingType ttype)
        {
            Thing td = null;
            if (ttype == GThingType.player)
            {
                td = new Player();
            }
            else if (ttype == GThingType.monster)
            {
                td = new Monster();
            }
            else if (ttype == GThingType.pet)
            {
                td = new Pet();
            }
            else if (ttype == GThingType.npc)
            {
                td = new Npc();
            }
            else if (ttype == GThingType.drop)
            {
                td = new DropItem();
            }
            else if (ttype == GThingType.pendant)
            {
                td = new Pendant();
            }
            return td;
        }

        /// <summary>
        /// Registry entry point for all creation paths. An existing entry is returned as is, except
        /// that NPC and drop entries take the new data and refresh their name, and NPCs also their
        /// animation. A new entry is created and rendered through renderOnePlayer.
        /// </summary>
        public Thing addObj(GThingType ttype, int roleId, BaseData dataInfo)
        {
            Thing td = null;
            if (mAllObjs.ContainsKey(roleId))
            {
                td = mAllObjs[roleId];
            }
            if (td != null)
            {
                switch ((GThingType)td.mData.thingType)
                {
                    case GThingType.npc:
                        td.mData = dataInfo;
                        td.updateAnimation();
                        td.showPlayerSenceName();
                        break;
                    case GThingType.drop:
                        td.mData = dataInfo;
                        td.showPlayerSenceName();
                        break;
                }
                return td;
            }
            td = renderOnePlayer(ttype, roleId, dataInfo);
            // For a new drop of dropType 2, the stall model tells whether it was already looked
            // at, and if so the sell-model colour is set on the character.
            if (ttype == GThingType.drop && dataInfo.dropType == 2)
            {
                if (HotSingleton<StallModel>.Ins.returnIsLookOverStall(dataInfo.roleId))
                {
                    getObj(dataInfo.roleId).mCharacter.setSellModelColor(true);
                }
            }
            return td;
        }

        /// <summary>
        /// Creates or reuses the Thing and renders it. The lookup uses roleId but the insert uses
        /// dataInfo.roleId; callers in this file pass dataInfo.roleId as roleId, so both refer to
        /// the same key.
        /// </summary>
        public Thing renderOnePlayer(GThingType ttype, int roleId, BaseData dataInfo)
        {
            Thing td = null;
            if (mAllObjs.ContainsKey(roleId) && mAllObjs[roleId] != null)
            {
                td = mAllObjs[roleId];
                td.SetYouself(false);
                renderOnePlayerToScene(ttype, dataInfo, td);
                return td;
            }
            td = createFromPool(ttype);
            td.SetYouself(false);
            mAllObjs.Add(dataInfo.roleId, td);
            renderOnePlayerToScene(ttype, dataInfo, td);
            return td;
        }

        /// <summary>
        /// Applies the simple-model setting to players only. With a Thing and typenum 1 just that
        /// one is updated; any other call updates every player in the registry. A setting of 0 or
        /// membership in the player's team gives the full animator, otherwise addAnimator(true) is
        /// used.
        /// </summary>
        public void setPlayerModelShowHide(Thing thing = null, int typenum = 0)
        {
            int value = HotSingleton<SettingModel>.Ins.GetSettingValue(SettingType.SettingSimpleModel);
            if (thing != null && typenum == 1)
            {
                if (thing.mData.thingType == (int)GThingType.player)
                {
                    if (value == 0 || HotSingleton<TeamModel>.Ins.GetInTeamByRoleId(thing.mData.roleId))
                    {
                        thing.addAnimator();
                    }
                    else
                    {
                        thing.addAnimator(true);
                    }
                }
            }
            else
            {
                foreach (var item in mAllObjs)
                {
                    Thing tempThing = item.Value;
                    if (tempThing.mData.thingType == (int)GThingType.player)
                    {
                        if (value == 0 || HotSingleton<TeamModel>.Ins.GetInTeamByRoleId(tempThing.mData.roleId))
                        {
                            tempThing.addAnimator();
                        }
                        else
                        {
                            tempThing.addAnimator(true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes name labels for players only; a Thing with typenum 1 limits it to that one,
        /// any other call covers all registered players.
        /// </summary>
        public void setPlayerNameShowHide(Thing thing = null, int typenum = 0)
        {
            if (thing != null && typenum == 1)
            {
                if (thing.mData.thingType == (int)GThingType.player)
                {
                    thing.showPlayerSenceName();
                }
            }
            else
            {
                foreach (var item in mAllObjs)
                {
                    Thing tempThing = item.Value;
                    if (tempThing.mData.thingType == (int)GThingType.player)
                    {
                        tempThing.showPlayerSenceName();
                    }
                }
            }
        }

        /// <summary>
        /// Stores the data, then, unless the Thing is disposed, shows it, moves its labels to layer
        /// 0, records its z in mAllObjsPosZ and, when the setting for showing fight objects is on,
        /// pushes it to z -1000. Players get show(true) and the model and name settings; every
        /// other type gets show(false).
        /// </summary>
        public void renderOnePlayerToScene(GThingType ttype, BaseData dataInfo, Thing thing)
        {
            thing.setData(dataInfo);
            if (!(thing.mDispose))
            {
                if (ttype == GThingType.player)
                {
                    thing.show(true);
                    setPlayerModelShowHide(thing, 1);
                    setPlayerNameShowHide(thing, 1);
                }
                else
                {
                    thing.show(false);
                }

                if (thing.mCharacter != null)
                {
                    thing.mCharacter.nameLable.displayObject.gameObject.transform.parent.gameObject.layer = 0;
                    thing.mCharacter.nameLable.displayObject.layer = 0;
                    if (ttype == GThingType.player)
                    {
                        thing.mCharacter.headStatueComponent.displayObject.gameObject.transform.parent.gameObject.layer = 0;
                        thing.mCharacter.headStatueComponent.displayObject.layer = 0;
                        int selfTribeId =HotSingleton<PlayerModel>.Ins.PlayerData.FamilyId;
                        // Fight colour marks players in a fight map whose clan id differs from the
                        // local player's family id; everyone else is reset to normal.
                        if (isFightMap(dataInfo.sceneId) && dataInfo.clanId != selfTribeId)
                        {
                            thing.mCharacter.setFightColor(true);
                        }
                        else
                        {
                            thing.mCharacter.setFightColor(false);
                        }
                    }
                    mAllObjsPosZ[thing] = (int)thing.mCharacter.transform.localPosition.z;
                    if (GlobalMgr.settingModel.isShowInFightThingObj())
                    {
                        thing.mCharacter.setPlayerPosionZ(-1000);
                        thing.mCharacter.SetPlayerPosZ(-1000);
                    }
                }
            }
        }

        /// <summary>
        /// Inclusive range check: 116000 and 116003 return true, 116004 returns false.
        /// </summary>
        public bool isFightMap(int sceneId)
        {
            if (sceneId >= 116000 && sceneId <= 116003)
            {
                return true;
            }
            return false;
        }

        public bool isQuarterlyGameBattleMap()
        {
            int sceneId = HotSingleton<PlayerModel>.Ins.PlayerData.SceneId;
            //1V1跨服BOSS战场景Id
            if (sceneId == 70001 || sceneId == 70002)
            {
                return true;
            }
            return false;
        }

        public bool isGlodCupBattleMap()
        {
            //金杯赛.
            int sceneId = HotSingleton<PlayerModel>.Ins.PlayerData.SceneId;
            if (sceneId == 71000)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True when the current scene is in either config war list or is one of the battle scenes
        /// checked by the two methods above.
        /// </summary>
        public bool judgeChangeMapIsTips()
        {
            int sceneId = HotSingleton<PlayerModel>.Ins.PlayerData.SceneId;
            if (ConfigAllControlVO.RandomWar1.Contains(sceneId) || ConfigAllControlVO.HomeWar.Contains(sceneId) || sceneId == 70001 ||
                sceneId == 70002 || sceneId == 71000)
            {
                return true;
            }
            return false;
        }

        public bool judgeChiefChangeMapIsTips()
        {
            if (HotSingleton<ChiefModel>.Ins.CheckChief())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Adds another player from server data. The own role and ids already registered are
        /// skipped, so repeated info for a known player does not update it here; playerInfoUpdate
        /// does that.
        /// </summary>
        public void addUsers(PBUserInfo data)
        {
            if (gRole != null && data.RoleId == gRole.mData.roleId)
            {
                return;
            }

            if(IsExistThing(data.RoleId))
            {
                return;
            }

            BaseData td = new BaseData();
            td.roleId = data.RoleId;
            td.roleName = data.RoleName;
            td.sceneId = data.SceneId;
            td.x = data.Pox;
            td.y = data.Poy;
            td.roleIcon = data.RoleIcon;
            td.mainSvrId = data.MainSvrId;

            td.serverName = data.ServerName;
            td.level = data.Level;
            td.skins = data.SkinId;
            td.ainId = data.Ani;
            td.rideModelId = data.RidePetModelId;
            td.leader = data.Leader;
            td.fightState = data.FightState;
            td.watchState = data.WatchState;
            td.wearTitleId = data.WearTitleId;
            td.clanName = data.ClanName;
            td.dir = data.Direction;
            td.thingType = 2;
            td.petRank = data.PetRank;
            td.clanId = data.ClanId;
            td.transmigration = data.Transmigration;
            td.usedNames = new List<string>();
            td.auraId = data.AuraId;
            td.mouth = data.Mouth;
            td.nose = data.Nose;
            td.eye = data.Eye;
            // Chief fields are copied only when flagged; otherwise they keep the BaseData
            // defaults.
            if (data.ChiefIdFlag_)
            {
                td.chiefId = data.ChiefId;
            }
            if (data.ChiefJobFlag_)
            {
                td.chiefJobID = data.ChiefJob;
            }
            foreach (string i in data.UsedNames)
            {
                td.usedNames.Add(i);
            }
            td.tribeDie = data.TribeDie;
            td.tribeReviveTime = data.TribeReviveTime;
            addObj(GThingType.player, td.roleId, td);

           
        }

        /// <summary>
        /// Pushes every registered character to z -1000; RestAllThingPosZ undoes it.
        /// </summary>
        public void SetAllThingPosZ()
        {
            foreach (KeyValuePair<int, Thing> kv in this.mAllObjs)
            {
                Thing item = kv.Value;
                if (item != null && item.mCharacter != null)
                {
                    item.mCharacter.setPlayerPosionZ(-1000);
                    item.mCharacter.SetPlayerPosZ(-1000);
                }
            }
        }

        /// <summary>
        /// Resets each character recorded in mAllObjsPosZ to z 0 and re-places it at its map tile.
        /// Characters with thingType -1 and a non-zero local x are snapped back to the origin.
        /// </summary>
        public void RestAllThingPosZ()
        {
            foreach (KeyValuePair<Thing, int> kv in this.mAllObjsPosZ)
            {
                Thing item = kv.Key;
                if (item != null && item.mCharacter != null)
                {
                    item.mCharacter.setPlayerPosionZ(0);
                    item.mCharacter.setPosWithLocation(item.mPosition.x, item.mPosition.y);
                    if (item.mCharacter.thingType == -1 && item.mCharacter.transform.localPosition.x != 0)
                        item.mCharacter.transform.localPosition = Vector3.zero;

                }
            }
        }

        /// <summary>
        /// Reapplies visibility settings. When players are hidden, graphics resources are cleared
        /// first and the map is redrawn at the current location afterwards. All players are
        /// refreshed (typenum 2 means no single target), then the own role's animator.
        /// </summary>
        public void refreshAllObjects()
        {
            bool showState = GlobalMgr.settingModel.isHidePlayer;
            bool delResDataUpdate = false;
            if (showState == true)
            {
                delResDataUpdate = true;
                GlobalMgr.sceneMgr.clearGraphicsResource();
            }
            setPlayerModelShowHide(null, 2);
            gRole.addAnimator();
            if (delResDataUpdate)
            {
                GlobalMgr.sceneMgr.MapLayer.reflashDrawMapAtLocation();
            }
        }

        /// <summary>
        /// Removes and disposes one object; the own role is never removed this way.
        /// </summary>
        public void removeObj(int rId, bool retain = false, bool clear = true)
        {
            clearHideObj(rId, retain, clear);
        }

        /// <summary>
        /// Disposes everything except the own role. clearHideObj is called with clearAll true so it
        /// leaves the dictionary alone while it is being enumerated, which would otherwise throw;
        /// the collected keys are removed after the loop.
        /// </summary>
        public void removeAllObject()
        {
            List<int> clearListKey = new List<int>();
            foreach (var item in mAllObjs)
            {
                if (clearHideObj(item.Key, false, false, true))
                    clearListKey.Add(item.Key);
            }
            for (int i = 0; i < clearListKey.Count; i++)
            {
                mAllObjs[clearListKey[i]] = null;
                mAllObjs.Remove(clearListKey[i]);
            }
        }

        /// <summary>
        /// Disposes one Thing after clearing its effects and resetting its shader. It refuses
        /// missing Things, Things without data, the own-role type and the local role's id,
        /// returning false; it returns true when disposed. Unless clearAll is set, the entry is
        /// also removed from the registry.
        /// </summary>
        public bool clearHideObj(int rId, bool retain, bool clear, bool clearAll = false)
        {
            Thing td = getObj(rId);
            if (td == null || td.mData == null || td.mData.thingType == (int)GThingType.gRole || td.mData.roleId == gRole.mData.roleId) return false;
            td.showOrConcealEffect(0, 0);
            td.dispose(clear);
            td.ResetShaderStone();
            if (!clearAll) if (mAllObjs.ContainsKey(rId)) { mAllObjs[rId] = null; mAllObjs.Remove(rId); }
            return true;
        }

        /// <summary>
        /// Clears the local role's effects, drops its registry entry, disposes it and nulls gRole;
        /// createRole must run again before updatePlayerData or clearHideObj, which read
        /// gRole.mData.
        /// </summary>
        public void RemoveRole()
        {
            gRole.showOrConcealEffect(0, 0);
            int roleId =gRole.mData.roleId;
            if (mAllObjs.ContainsKey(roleId))
            {
                mAllObjs.Remove(roleId);
            }
            gRole.dispose();
            gRole = null;
        }

        /// <summary>
        /// Iterates a snapshot from ToList because removeObj deletes entries during the loop. The
        /// own role, skipped by clearHideObj, is disposed separately, and the final Clear drops any
        /// entries left behind.
        /// </summary>
        public void Dispose()
        {
            foreach (var item in mAllObjs.ToList())
            {
                if (item.Value != null)
                {
                    removeObj(item.Key, false, true);
                }
            }
            if (gRole != null)
            {
                gRole.dispose();
                gRole = null;
            }
            mAllObjs.Clear();
        }

        /// <summary>
        /// Disposes each battle Thing and empties the list; these are never in the main registry.
        /// </summary>
        public void DisposeFightThing()
        {
            for (int i = 0; i < mfightObjs.Count; i++)
            {
                mfightObjs[i].dispose(false, true);
            }
            mfightObjs.Clear();
        }
        #endregion

        public void updateHeadVs()
        {
        }
        #region 地图相关-------------
        /// <summary>
        /// Returns the same live registry as getAllObj.
        /// </summary>
        public Dictionary<int, Thing> returnMapModel()
        {
            return mAllObjs;
        }

        /// <summary>
        /// True for any registered id, including the own role's.
        /// </summary>
        public bool IsExistThing(int id)
        {
            return mAllObjs.ContainsKey(id);
        }
        #endregion
    }
}
