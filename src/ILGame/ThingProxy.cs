/*
 * Handles scene and character traffic on the game TCP connection. Init binds eight incoming
 * message ids whose handlers update ThingModel, ThingMgr, PlayerModel and FriendModel or drive
 * movement and scene loading; Destroy unbinds the same eight ids. A scene change spans three
 * methods: ResChangeScene sets playerModel.IsChangeMap to true, ReqChangeScene refuses to send
 * while that flag is set, and ReqSceneLoadComplete clears it after reporting the load.
 * ResPlayerMove turns a server target cell into an A* path from the thing's current cell and feeds
 * the path to that thing's movement sync one point at a time. Request methods such as
 * ReqChangeScene build a message, serialize it with its id and send it.
 */
using System;
using System.Collections.Generic;
using HiSocket.Common;
using HiSocket.Message;
using UnityEngine;
using ProtoVO;
using Zero;
using GameStone;
using BrinoVex;

namespace ILGame
{
    public class ThingProxy : BaseProxy
    {
        public PBUserInfo mainRoleInfo;

        /// <summary>
        /// Eight ids are bound here and the same eight are removed in Destroy, so adding a handler
        /// means editing both lists.
        /// </summary>
        public override void Init()
        {
            //注册收到创建的信息
            Add(TcpType.TcpGame, 900, ResThingAppear);
            //移动的消息
            Add(TcpType.TcpGame, 901, ResPlayerMove);
            //切换地图消息
            Add(TcpType.TcpGame, 902, ResChangeScene);
            Add(TcpType.TcpGame, 906, ResPlayerUpdate);
            //请求角色属性
            Add(TcpType.TcpGame, 167, ResRoleAttris);
            //获取皮肤数据
            Add(TcpType.TcpGame, 163, ResSkinInfo);
            //搜索玩家信息
            Add(TcpType.TcpGame, 191, ResSearchPlayerInfo);
            //更新buffer
            Add(TcpType.TcpGame, 180, ResUpdateBuffers);
        }

        public override void Destroy()
        {
            //注册收到创建的信息
            Remove(TcpType.TcpGame, 900);
            //移动的消息
            Remove(TcpType.TcpGame, 901);
            //切换地图消息
            Remove(TcpType.TcpGame, 902);
            Remove(TcpType.TcpGame, 906);
            //请求角色属性
            Remove(TcpType.TcpGame, 167);
            //请求皮肤列表
            Remove(TcpType.TcpGame, 163);
            //搜索玩家信息
            Remove(TcpType.TcpGame, 191);
            //更新buffer
            Remove(TcpType.TcpGame, 180);

        }



        /// <summary>
        /// 执行动作请求，使用自动方向
        /// </summary>
        /// <param name="buffer"></param>  
        private void ReqRoleAction(ByteBuf buffer)
        {
        }

        /// <summary>
        /// 执行动作返回包，使用获得到的制定方向
        /// </summary>
        /// <param name="buffer"></param>
        private void ResRoleAction(ByteBuf buffer)
        {
            // The thing is looked up by RoleId. An unknown id is ignored, and a known thing only
            // turns to msg.Dir without moving.
            var msg = HotProtobufSerializer.Deserialize<AckPlayerMove>(buffer);
            Thing thing = HotSingleton<ThingMgr>.Ins.getObj(msg.RoleId);
            if (thing != null)
            {
                thing.changeDirection(msg.Dir);
            }
        }

        /// <summary>
        /// 角色发起动作间隔消息
        /// </summary>
        /// <param name="action"></param>
        /// <param name="direction"></param>
        public void ReqRoleActionDirection(string action, int direction)
        {
        }

        /// <summary>
        /// 请求采集
        /// </summary>
        /// <param name="buffer"></param>
        public void ReqItemCollect(ByteBuf buffer)
        {
        }

        /// <summary>
        /// 请求拾取物品
        /// </summary>
        /// <param name="id"></param>
        public void ReqPickup(int id)
        {
            var msg = new ReqPickup();
            msg.Id = id;
            Log.Zero1("请求拾取物品id=" + id);
            // Every request this class sends through this.Send passes true as the second Serialize
            // argument; ReqRoleAttris, which sends through TcpNetworkMgr, passes false.
            var buffer = ProtobufSerializer.Serialize<ReqPickup>(912, true, msg);
            this.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 请求掉落物品可视
        /// </summary>
        /// <param name="buffer"></param>
        public void ReqDropsView(ByteBuf buffer)
        {
        }

        /// <summary>
        /// 请求掉落物品离开可视
        /// </summary>
        /// <param name="buffer"></param>
        public void ReqDropsLeave(ByteBuf buffer)
        {
        }

        private void ResNpcInfo(ByteBuf buffer)
        {

        }

        /// <summary>
        /// 情求场景协议完成
        /// </summary>
        /// <param name="mapId"></param>
        public void ReqSceneLoadComplete(int mapId, int pox, int poy)
        {
            var msg = new ReqSceneLoadComplete();
            msg.SceneId = mapId;
            msg.Pox = pox;
            msg.Poy = poy;
            // Ext01 is always sent as 0 from here.
            msg.Ext01 = 0;

            var buffer = ProtobufSerializer.Serialize<ReqSceneLoadComplete>(909, true, msg);
            // The load-complete message goes out before IsChangeMap is cleared; clearing the flag
            // is what lets ReqChangeScene send again.
            this.Send(TcpType.TcpGame, buffer);

            GlobalMgr.playerModel.IsChangeMap = false;
            // Guide_Map_Changed fires after the flag is cleared, so listeners see IsChangeMap as
            // false.
            EventID.Guide_Map_Changed.gameEventNotifyAll();
            Log.Zero1("加载场景完成=>SceneId={0},pox={1},poy={2}", mapId, pox, poy);
        }

        /// <summary>
        /// 收到怪物或采集品出现
        /// </summary>
        /// <param name="buffer"></param>
        private void ResThingAppear(ByteBuf buffer)
        {
            var msg = BrinoVex.HotProtobufSerializer.Deserialize<AckMapInfo>(buffer);
            // The whole AckMapInfo goes to ThingModel.UpdateThings; this handler does no
            // filtering.
            BrinoVex.HotSingleton<ThingModel>.Ins.UpdateThings(msg);
        }

        /// <summary>
        /// 请求获取角色角色值
        /// </summary>
        public void ReqRoleAttris(List<int> attriTypes)
        {
            ReqPlayerAttr msg = new ReqPlayerAttr();
            // A null list sends the request with empty Options, the same as an empty list does;
            // otherwise the types are copied in their given order.
            if (attriTypes != null)
                for (int i = 0; i < attriTypes.Count; i++)
                    msg.Options.Add(attriTypes[i]);
            var buffer = ProtobufSerializer.Serialize<ReqPlayerAttr>(166, false, msg);
            BrinoVex.HotSingleton<TcpNetworkMgr>.Ins.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 收到主角属性
        /// </summary>
        private void ResRoleAttris(ByteBuf buffer)
        {
            var msg = BrinoVex.HotProtobufSerializer.Deserialize<AckPlayerAttr>(buffer);

            //全量更新角色数据
            if (msg.AttrsFlag_)
            {
                HotSingleton<PlayerModel>.Ins.PlayerData.UpdateAttrisData(msg.Attrs);
                HotSingleton<PlayerModel>.Ins.IsPlayerInitFinish = true;
            }
            Log.Zero1("更新角色属性");
            // Both events are raised in either case, even when no attributes were applied.
            EventID.ROLE_UPDATE_ROLEATTRIS.gameEventNotifyAll();
            EventID.ROLE_UPDATE_RESOURCE.gameEventNotifyAll();
        }

        /// <summary>
        /// 玩家出现
        /// </summary>
        /// <param name="buffer"></param>
        private void ResPlayerAppear(ByteBuf buffer)
        {

        }
        /// <summary>
        /// 玩家属性更新
        /// </summary>
        /// <param name="buffer"></param>
        private void ResPlayerUpdate(ByteBuf buffer)
        {
            var msg = BrinoVex.HotProtobufSerializer.Deserialize<AckRoleUpdate>(buffer);
            // Only msg.UserInfo is passed on to ThingMgr.
            HotSingleton<ThingMgr>.Ins.playerInfoUpdate(msg.UserInfo);
        }

        /// <summary>
        /// 请求移动
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="path"></param>
        public void ReqPlayerMove(int dir, List<int> path)
        {
            var msg = new ReqPlayerMove();
            msg.Dir = dir;
            // The path must not be null, because foreach over null throws; an empty path sends a
            // move with no points.
            foreach (var pot in path)
            {
                msg.Path.Add(pot);
            }
            var buffer = ProtobufSerializer.Serialize<ReqPlayerMove>(908, true, msg);
            HotSingleton<GameSceneMgr>.Ins.StopSynchronizationDirection();
            // If auto meet-enemy is on, a manual move switches it off locally and sends
            // ReqAutoEnemy(false) before the move itself is sent.
            if (HotSingleton<SettingModel>.Ins.IsAutoMeetEnemy)
            {
                HotSingleton<SettingModel>.Ins.SetMeetEnemy(false);
                BattleProxy.Instance.ReqAutoEnemy(false);
            }
            this.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 收到玩家移动的消息
        /// </summary>
        /// <param name="buffer"></param>
        private void ResPlayerMove(ByteBuf buffer)
        {
            var msg = BrinoVex.HotProtobufSerializer.Deserialize<AckPlayerMove>(buffer);

            // Moves reported for any map other than the current scene are dropped.
            if (msg.MapId != BrinoVex.HotSingleton<GameSceneMgr>.Ins.CurSceneID)
            {
                return;
            }

            //可能会出现，被召回后又被玩家移动
            if (msg.RoleId == GlobalMgr.playerModel.PlayerData.RoleId && !GlobalMgr.playerMgr.getFollowState()) return;
            // This branch is reached for the own role only while following, because the line above
            // returns otherwise.
            if (msg.RoleId == GlobalMgr.playerModel.PlayerData.RoleId)
            {
                HotSingleton<GameSceneMgr>.Ins.StopSynchronizationDirection();
                //生成的路径
                var startPoint = new Vector2Int(ThingMgr.gRole.Position.x, ThingMgr.gRole.Position.y);
                var endPoint = new Vector2Int(msg.TargetPox, msg.TargetPoy);
                // The path runs from the role's current cell to the server's target cell; if it is
                // not valid, nothing more happens.
                var path = XSingleton<GameStone.SceneMgr>.Singleton.MapLayer.AStar.GeneratePath(startPoint, endPoint, true);

                if (path.IsValid())
                {
                    // Each path point becomes one SyncMovement call with the same msg.Dir, so a
                    // path of three points queues three steps.
                    for (int i = 0; i < path.path.Count; i++)
                    {
                        var p = path.path[i];
                        ThingMgr.gRole.SyncMovement(p.x, p.y, msg.Dir, SyncType.SYNC_MOVE_DIR);
                    }
                }
            }
            else
            {
                //队友移动会收到，怪物移动也会收到
                Thing thing = BrinoVex.HotSingleton<ThingMgr>.Ins.getObj(msg.RoleId);
                if (thing != null)
                {
                    var startPoint = new Vector2Int(thing.Position.x, thing.Position.y);
                    var endPoint = new Vector2Int(msg.TargetPox, msg.TargetPoy);
                    var path = XSingleton<GameStone.SceneMgr>.Singleton.MapLayer.AStar.GeneratePath(startPoint, endPoint,true);
                    if (path.IsValid())
                    {
                        // Other things reset their path before the new steps are fed in, and they
                        // use SYNC_MOVE instead of the SYNC_MOVE_DIR used for the own role.
                        thing.ResetPath();
                        var subLength = Vector2Int.Distance(path.path[path.path.Count - 1], new Vector2Int(thing.Position.x, thing.Position.y));
                        for (int i = 0; i < path.path.Count; i++)
                        {
                            var p = path.path[i];
                            thing.SyncMovement(p.x, p.y, msg.Dir, SyncType.SYNC_MOVE);
                        }
                    }
                    else 
                    {
                        // With no valid path, only team members are placed directly at the target;
                        // any other thing stays where it is.
                        if (HotSingleton<TeamModel>.Ins.GetInTeamByRoleId(msg.RoleId))
                        {
                            //如果是队伍可能会出现直接换地图，要直接闪现
                            thing.ResetPath();
                            thing.setPosition(msg.TargetPox, msg.TargetPoy);
                            thing.changeDirection(msg.Dir);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 收到物体消失
        /// </summary>
        /// <param name="buffer"></param>
        private void ResPlayerDisappear(ByteBuf buffer)
        {
        }

        /// <summary>
        /// 切换场景请求
        /// </summary>
        /// <param name="sceneId"></param>
        public void ReqChangeScene(int sceneId, int pox, int poy, int ttype, int ext01 = 0)
        {
            // The request is logged before the IsChangeMap check, so a refused request still shows
            // in the log. While a scene change is pending, the method returns without sending.
            Log.Zero1("客户端请求切换场景+++++++" + sceneId + "x=" + pox + "y=" + poy);
            if (GlobalMgr.playerModel.IsChangeMap)
                return;
            var msg = new ReqEnterScene();
            msg.SceneId = sceneId;
            msg.Pox = pox;
            msg.Poy = poy;
            msg.Type = ttype;
            msg.Ext01 = ext01;
            var buffer = ProtobufSerializer.Serialize<ReqEnterScene>(907, true, msg);
            this.Send(TcpType.TcpGame, buffer);
        }
        /// <summary>
        /// 服务器返回 切换场景
        /// </summary>
        /// <param name="buffer"></param>
        private void ResChangeScene(ByteBuf buffer)
        {
            // The flag is raised before decoding and before either branch runs; within this class
            // only ReqSceneLoadComplete clears it.
            GlobalMgr.playerModel.IsChangeMap = true;
            var msg = HotProtobufSerializer.Deserialize<AckEnterSence>(buffer);
            Log.Zero1("服务器通知客户端 切换场景+++++++" + msg.SceneId + "x=" + msg.Pox + "y=" + msg.Poy);
            // The same map with Reload false only moves the role, for example SceneId 5 while
            // currentMapId is 5. A different map, or Reload true, goes through a full LoadMap.
            if (msg.SceneId == GlobalMgr.sceneMgr.currentMapId && !msg.Reload)
            {
                //同场景 不加载
                if (GlobalMgr.playerMgr.getFollowState())
                {
                    // While following, the own role's queued path is reset before the jump.
                    ThingMgr.gRole.ResetPath();
                }
                Log.Zero1("ResChangeScene同地图传送=={0}==>(x,y)=({1},{2})", msg.SceneId, msg.Pox, msg.Poy);
                // The jump uses GameSceneMgr's own SceneId together with the message's
                // coordinates.
                HotSingleton<GameSceneMgr>.Ins.SenceChangePosition(HotSingleton<GameSceneMgr>.Ins.SceneId, msg.Pox, msg.Poy, true);
            }
            else
            {
                //在此处理特殊目标地图跳出副本逻辑
                GlobalMgr.playerMgr.changeMap(1, "");
                // Scene objects are cleared before LoadMap, and the message's Reload flag is
                // passed through to it.
                HotSingleton<GameSceneMgr>.Ins.ClearSenceObjects(false, false);
                MapDataInfo mapDataInfo = default(MapDataInfo);
                mapDataInfo.MapId = msg.SceneId;
                mapDataInfo.Pox = msg.Pox;
                mapDataInfo.Poy = msg.Poy;
                HotSingleton<GameSceneMgr>.Ins.LoadMap(mapDataInfo, msg.Reload);
            }

        }

        /// <summary>
        /// 聊天
        /// </summary>
        /// <param name="content"></param>
        public void ReqChat(string content)
        {
            var msg = new ReqChat();
            // Content is sent as given, with no length or empty check.
            msg.Content = content;
            var buffer = ProtobufSerializer.Serialize<ReqChat>(1295, true, msg);
            this.Send(TcpType.TcpGame, buffer);
        }

        /// <summary>
        /// 获取皮肤数据
        /// </summary>
        /// <param name="buffer"></param>
        private void ResSkinInfo(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckSkinInfo>(buffer);
            // Skin data is handed to PlayerModel and no event is raised here.
            HotSingleton<PlayerModel>.Ins.UpdateSkinInfo(msg);
        }
        /// <summary>
        /// 请求穿戴皮肤
        /// </summary>
        public void ReqWearSkin(int skinId, int op)
        {
            var msg = new ReqWearSkin();
            msg.SkinId = skinId;
            // The op value is passed unchanged, for both the skin request and the aura request
            // below.
            msg.Op = op;
            var buffer = ProtobufSerializer.Serialize<ReqWearSkin>(164, true, msg);
            this.Send(TcpType.TcpGame, buffer);
        }
        /// <summary>
        /// 请求穿戴光环
        /// </summary>
        /// <param name="auraId"></param>
        /// <param name="op"></param>
        public void ReqWearAura(int auraId, int op)
        {
            var msg = new ReqWearAura();
            msg.AuraId = auraId;
            msg.Op = op;
            var buffer = ProtobufSerializer.Serialize<ReqWearAura>(165, true, msg);
            this.Send(TcpType.TcpGame, buffer);
        }
        /// <summary>
        /// 搜索玩家信息
        /// </summary>
        /// <param name="key"></param>
        public void ReqSearchPlayerInfo(string key, int serverId = 0)
        {
            int id;
            // A key that parses as an int is compared only with the own RoleId, and any other key
            // only with the own RoleName. For example, if RoleId is 1001, the key "1001" shows tip
            // 71241 and sends nothing.
            if (int.TryParse(key, out id))
            {
                if (id == HotSingleton<PlayerModel>.Ins.PlayerData.RoleId)
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71241);
                    return;
                }
            }
            else if (key == HotSingleton<PlayerModel>.Ins.PlayerData.RoleName)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(71241);
                return;
            }
            
            var msg = new ReqOtherPlayerInfo();
            msg.Key = key;
            // The serverId is sent as given, or 0 when the caller omits it.
            msg.ServerId = serverId;
            var buffer = ProtobufSerializer.Serialize<ReqOtherPlayerInfo>(190, true, msg);
            this.Send(TcpType.TcpGame, buffer);
        }
        /// <summary>
        /// 搜索玩家返回
        /// </summary>
        /// <param name="buffer"></param>
        private void ResSearchPlayerInfo(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckOtherPlayerInfo>(buffer);
            // Only msg.Player reaches FriendModel.
            HotSingleton<FriendModel>.Ins.SetSearchPlayerInfo(msg.Player);
        }
        /// <summary>
        /// 请求更新buffers
        /// </summary>
        public void ReqUpdateBuffers()
        {
            // The request carries no fields.
            var msg = new ReqUpdateBuffers();
            var buffer = ProtobufSerializer.Serialize<ReqUpdateBuffers>(192, true, msg);
            this.Send(TcpType.TcpGame, buffer);
        }
        /// <summary>
        /// 返回更新buffers
        /// </summary>
        /// <param name="buffer"></param>
        private void ResUpdateBuffers(ByteBuf buffer)
        {
            var msg = HotProtobufSerializer.Deserialize<AckUpdateBuffers>(buffer);
            // The model is updated before ROLE_UPDATE_BUFFS is raised, so listeners read the new
            // buffs.
            HotSingleton<PlayerModel>.Ins.UpdateBuffers(msg);
            Log.Zero1("收到更新BUFF消息");
            EventID.ROLE_UPDATE_BUFFS.gameEventNotifyAll();
        }

    }
}
