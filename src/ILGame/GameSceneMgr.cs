/*
 * Ties the game's scene lifecycle, map changes, multi-map auto-pathing and timed gathering to
 * engine and network events. Init registers this object with LogicManager and subscribes to
 * transition, exit-game, refresh, battle-exit and setting events, and Destroy removes the same
 * handlers and stops the gather coroutine. Transition events move SceneMgr.CurGameState between
 * Login and Game: entering Game loads the main scene and hooks GameStone scene callbacks, while
 * leaving for the relogin scene tears session state down. Map changes either teleport within the
 * current map or request a server scene change, and LoadMap applies the new map data. A queue of
 * AutoMoveData waypoints drives pathing, and a coroutine restarted on each main scene load sends
 * gather requests while the role stays on the task's spot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GameStone;
using UniRx;
using UnityEngine;
using UnityEngine.UI;
using Zero;
using BrinoVex;

namespace ILGame
{
    /// <summary>
    /// 场景管理
    /// </summary>
    public class GameSceneMgr : HotSingleton<GameSceneMgr>, ILogic
    {
        /// <summary>
        /// Counts consecutive SynchronizationDirection calls while a clicked direction is pending;
        /// it is reset to 0 when nothing is pending or once the direction is sent.
        /// </summary>
        private int mSynchronizationDirectionCount = 0;
        /// <summary>
        /// Each listener added here has a matching removal in Destroy, with the same generic
        /// arguments; a new subscription needs both or it outlives this manager.
        /// </summary>
        protected override void Init()
        {
            HotSingleton<LogicManager>.Ins.AddLogic(this);

            //切换场景事件
            EventDispatcher.AddEventListener<string, string>(EventID.SCENE_TRANSITION_END, onSceneTranstionEnd);
            EventDispatcher.AddEventListener<string, string>(EventID.SCENE_TRANSITION_BEGIN, onSceneTranstionBegin);
            EventDispatcher.AddEventListener(EventID.ROLE_EXIT_GAME, onReLoginEvent);
            EventDispatcher.AddEventListener(EventID.SCENE_REFRESH_THING, OnRefreshThings);
            EventDispatcher.AddEventListener(EventID.BattleExit, OnExitBattle);
            EventDispatcher.AddEventListener<SettingType>(EventID.SystemSetting_Update, SystemSettingUpdate);
        }

        /// <summary>
        /// The gather coroutine is stopped with this object as its owner, the same owner used by
        /// StartCoroutine in EnterMainScene.
        /// </summary>
        public override void Destroy()
        {
            //除去切换场景事件
            EventDispatcher.RemoveEventListener<string, string>(EventID.SCENE_TRANSITION_END, onSceneTranstionEnd);
            EventDispatcher.RemoveEventListener<string, string>(EventID.SCENE_TRANSITION_BEGIN, onSceneTranstionBegin);
            EventDispatcher.RemoveEventListener(EventID.ROLE_EXIT_GAME, onReLoginEvent);
            EventDispatcher.RemoveEventListener(EventID.SCENE_REFRESH_THING, OnRefreshThings);
            EventDispatcher.RemoveEventListener(EventID.BattleExit, OnExitBattle);
            EventDispatcher.RemoveEventListener<SettingType>(EventID.SystemSetting_Update, SystemSettingUpdate);
            // Nulling the handle lets the restart check in EnterMainScene treat the coroutine as
            // already gone.
            if (gather != null)
            {
                ILBridge.Ins.StopCoroutine(this, gather);
                gather = null;    
            }
            
        }

        public void OnUpdate(int ms)
        {
            // The ms value is passed unchanged to every listener of the frame event.
            EventID.SCENE_GAME_UPDATE_FRAME.gameEventNotifyAll(ms);
        }

        public void OnLateUpdate(int ms)
        {

        }

        public void OnFixedUpdate(int ms)
        {
            // The clock is advanced before the master entity's fixed step, so that step runs after
            // this tick's time update; with no master entity only the clock moves.
            HotSingleton<ClockDataMgr>.Ins.UpdateTime(ms);
            if (MasterEntity.Instance != null)
            {
                MasterEntity.Instance.FixedUpdate();
            }

        }

        /// <summary>
        /// In Game state this only starts a transition to the relogin scene, and the teardown
        /// happens in the transition handlers; in Login state it clears directly without a scene
        /// change. Any other state is ignored.
        /// </summary>
        private void onReLoginEvent()
        {
            if (HotSingleton<SceneMgr>.Ins.CurGameState == GameState.Game)
            {
                HotSingleton<SceneMgr>.Ins.PerformTransition(GameConfig.Scene_ReLogin);
            }
            else if (HotSingleton<SceneMgr>.Ins.CurGameState == GameState.Login)
            {
                clearLogin();
            }
        }


        //场景切换开始
        private void onSceneTranstionBegin(string fromScene, string toScene)
        {
            // Only the Game to relogin transition does work here. Scene objects are cleared with
            // the role and without the reconnect flag, so scene resources are freed too, and this
            // runs before RemoveRole while the role can still be hidden.
            if ((HotSingleton<SceneMgr>.Ins.CurGameState == GameState.Game) && (toScene == GameConfig.Scene_ReLogin))
            {
                HotSingleton<Hot_BattleMgr>.Ins.exitBattleEquip();
                Singleton<WindowManager>.Instance.DestroyAllWindow();
                ClearSenceObjects(true, false);
                HotSingleton<ThingMgr>.Ins.RemoveRole();

                //界面提示脚本
                HotSingleton<TipsMgr>.Ins.DetroyPopupView();
                GlobalMgr.playerMgr.HideMainPlayer();

                //预创建物体对象清理
                ThingFactory.disposeThingObjTool();

                HotSingleton<TcpNetworkMgr>.Ins.Destroy();
                HotSingleton<GlobalMgr>.Ins.Destroy();

                GlobalMgr.sceneMgr.StopBgm();

                // The window size is reset only when the extended window setting is active, before
                // the SDK logout.
                if (HotSingleton<SettingModel>.Ins.IsExtendWindow())
                {
                    HotSingleton<SDKManager>.Ins.ResetWindowSize();
                }

                HotSingleton<SDKManager>.Ins.LoginOut(true);
            }
        }

        //场景切换完成
        private void onSceneTranstionEnd(string fromScene, string toScene)
        {
            // Completion decides the next state: Login to the game scene switches to Game and
            // enters it, Game to the relogin scene switches back to Login and opens the login
            // window; other pairs leave the state alone.
            if (PathUtils.IsEditor)
            {
                Log.Zero1("切换场景@@@@@@@@@@@@@@@@@@@@@@@@");
            }
            if ((HotSingleton<SceneMgr>.Ins.CurGameState == GameState.Login) && (toScene == GameConfig.Scene_Game))
            {
                // The state is set before onBeginEnter so everything started from there already
                // sees Game.
                HotSingleton<SceneMgr>.Ins.CurGameState = GameState.Game;
                onBeginEnter();
            }
            else if ((HotSingleton<SceneMgr>.Ins.CurGameState == GameState.Game) && (toScene == GameConfig.Scene_ReLogin))
            {
                Singleton<WindowManager>.Instance.DestroyAllWindow();
                HotSingleton<SceneMgr>.Ins.CurGameState = GameState.Login;
                openGameReLogin();
            }
        }


        //进入游戏
        private void onBeginEnter()
        {
            // Order matters: the main city window opens, EnterMainScene starts the asynchronous
            // map load, GameStone callbacks are hooked, then the battle window, guide request,
            // store model and activity event follow, all before the map load callback necessarily
            // runs.
            Singleton<WindowManager>.Instance.Open<MainCityNewWindow>();
            EnterMainScene();

            RegisterGameSceneEvent();

            Singleton<WindowManager>.Instance.Open<BattleWindow>();

            HotSingleton<ProxyMgr>.Ins.guideProxy.ReqGuideStepList();

            initsModel();
            EventID.ACTIVITY_TRIGGERWINDOW_UPDATE.gameEventNotifyAll();
        }

        private void initsModel()
        {
            // Called only for its effect; the returned instance is discarded.
            HotSingleton<StoreModel>.GetIns();
        }

        private void openGameReLogin()
        {
            Singleton<WindowManager>.Instance.Open<LoginWindow>();
            EventID.ROLE_EXIT_RELOGIN.gameEventNotifyAll();
        }

        private void clearLogin()
        {
            // Teardown runs only when the login window is not already open; the state change to
            // Login and the Open call happen in both cases.
            if (!Singleton<WindowManager>.Instance.IsOpenWindow<LoginWindow>())
            {
                Singleton<WindowManager>.Instance.DestroyAllWindow();
                HotSingleton<TipsMgr>.Ins.DetroyPopupView();
                HotSingleton<TcpNetworkMgr>.Ins.Destroy();
                HotSingleton<GlobalMgr>.Ins.Destroy();
                HotSingleton<SDKManager>.Ins.LoginOut(true);
            }
            HotSingleton<SceneMgr>.Ins.CurGameState = GameState.Login;
            Singleton<WindowManager>.Instance.Open<LoginWindow>();
        }

        /// <summary>
        /// Current map id: EnterMainScene sets it from role data before loading, LoadMap sets it
        /// after loading, and ChangeMap, BattleOverChangeMap and CheckAutoMove compare it with the
        /// target map to choose a same-map teleport or a server scene change.
        /// </summary>
        public int SceneId { get; set; }

        public long Second { get; set; }

        /// <summary>
        /// Map change requests from the scene go through ChangeMap with clearAutoPoint false, so
        /// queued waypoints survive them; the other callbacks route NPC clicks, waylay checks,
        /// object clicks and target arrival into this class.
        /// </summary>
        public void RegisterGameSceneEvent()
        {
            XSingleton<GameStone.SceneMgr>.Singleton.RegisterLuaChangeMap((mapId, x, y) =>
            {
                ChangeMap(mapId, x, y, false);
            });
            XSingleton<GameStone.SceneMgr>.Singleton.RegisterLuaClickNPC(NpcEvent);
            XSingleton<GameStone.SceneMgr>.Singleton.RegisterIsWaylay(WaylayEvent);
            XSingleton<GameStone.SceneMgr>.Singleton.RegisterLuaClickSceneObject(SceneObjsEvent);
            XSingleton<GameStone.SceneMgr>.Singleton.RegisterMapTarget(MapTargetPointEvent);
        }

        public int CurSceneID => SceneId;

        /// <summary>
        /// Read live from GameStone's character; the gather coroutine compares these with
        /// task.wayfinding every frame.
        /// </summary>
        public int CurPosX => XSingleton<GameStone.PlayerMgr>.Singleton.Character.pox;

        public int CurPosY => XSingleton<GameStone.PlayerMgr>.Singleton.Character.poy;

        /// <summary>
        /// 展示场景
        /// </summary>
        public void EnterMainScene()
        {


            // Scene id and coordinates come from the player's role data. The role is created
            // before the map load starts, and the callback refreshes things, shows the scene name
            // and music, reports load completion, clears IsChangingMap and restarts the gather
            // coroutine.
            RoleData roleData = GlobalMgr.playerModel.PlayerData;

            // SceneId changes before loading begins, so code running during the load already sees
            // the new map, unlike LoadMap which sets it in its callback.
            SceneId = roleData.SceneId;
            int x = roleData.Pox;
            int y = roleData.Poy;
            int direction = roleData.Direction;

            GlobalMgr.thingMgr.createRole();
            GlobalMgr.sceneMgr.LoadMap(SceneId, x, y, () =>
            {
                Log.Zero1("开始加载场景=>SceneId={0},pox={1},poy={2}", SceneId, x, y);

                GlobalMgr.thingModel.RefreshThing();
                ConfigSceneVO sceneVo = HotSingleton<ConfigSceneMgr>.Ins.getVO(SceneId);
                // Without a scene config entry no name tip or music appears, but the load-complete
                // report and the gather restart still run.
                if (sceneVo != null)
                {
                    string desStr = HotSingleton<ConfigSceneMgr>.Ins.getVO(SceneId).name.GetStringByLangID();
                    Singleton<WindowManager>.Instance.Open<MainCityTipsWindow>(desStr);

                    int music = sceneVo.music;
                    // Only positive music ids are played; 0 or less leaves the current music.
                    if(music > 0)
                        GlobalMgr.sceneMgr.PlayBgm(music);
                }

                HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSceneLoadComplete(SceneId, x, y);
                HotSingleton<PlayerModel>.Ins.IsChangingMap = false;

                EventID.Guide_Check.gameEventNotifyAll();

                // Stopping the old coroutine first keeps a single Gather loop running after
                // repeated entries into the main scene.
                if (gather != null)
                {
                    ILBridge.Ins.StopCoroutine(this, gather);
                    gather = null;
                }
                
                gather = ILBridge.Ins.StartCoroutine(this, Gather());
            });
        }

        /// <summary>
        /// Applies a map change: nothing happens until a map is loaded, and a request for the
        /// current map is ignored unless reload is set. For example, with currentMapId 1001,
        /// data.MapId 1001 and reload false it returns at once; with reload true the map reloads
        /// and movement is re-enabled.
        /// </summary>
        public void LoadMap(MapDataInfo data, bool reload)
        {
            if (!GlobalMgr.sceneMgr.isMapLoaded())
            {
                return;
            }
            if (data.MapId == GlobalMgr.sceneMgr.currentMapId && !reload)
            {
                return;
            }

            GlobalMgr.sceneMgr.LoadMap(data.MapId, data.Pox, data.Poy, () =>
            {
                Log.Zero1("开始加载场景2=>SceneId={0},pox={1},poy={2}", data.MapId, data.Pox, data.Poy);
                // SceneId and PlayerData.SceneId change only once the load finishes, so during the
                // load they still hold the previous map.
                SceneId = data.MapId;
                HotSingleton<PlayerModel>.Ins.PlayerData.SceneId = SceneId;

                if (HotSingleton<ConfigSceneMgr>.Ins.getVO(data.MapId) != null)
                {
                    string desStr = HotSingleton<ConfigSceneMgr>.Ins.getVO(data.MapId).name.GetStringByLangID();
                    Singleton<WindowManager>.Instance.Open<MainCityTipsWindow>(desStr);

                    int music = HotSingleton<ConfigSceneMgr>.Ins.getVO(data.MapId).music;
                    if(music > 0)
                        GlobalMgr.sceneMgr.PlayBgm(music);
                }

                if (ThingMgr.gRole != null)
                {
                    // The role keeps its current facing; only its position moves to the map data
                    // coordinates.
                    ThingMgr.gRole.updateLuaPosition(data.Pox, data.Poy, ThingMgr.gRole.getDirection());
                }

                // The waypoint queue resumes one second later on the new map; IsChangingMap is
                // cleared below before that, so CheckAutoMove does not stop at its changing-map
                // check.
                Observable.Timer(System.TimeSpan.FromSeconds(1)).Subscribe(_ =>
                {
                    CheckAutoMove();
                });
                HotSingleton<PlayerModel>.Ins.IsChangingMap = false;
                EventID.MAP_CHANGE_EVENT.gameEventNotifyAll(SceneId);
                GlobalMgr.proxyMgr.thingProxy.ReqSceneLoadComplete(SceneId, data.Pox, data.Poy);
                if (reload)
                {                        
                    // Movement is re-enabled only on the reload path; ClearSenceObjects is the
                    // shown place that turns it off.
                    GlobalMgr.playerMgr.SetMovable(true);
                }

                //城战 国战场景开场提示
                if (data.MapId == 70001 || data.MapId == 70002)
                {
                    // These specific map ids open a notice with a configured set-up time.
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(300010, null, null, ConfigAllControlVO.QuarterSetUpTime);
                }
                if (data.MapId == 71000)
                {
                    HotSingleton<TipsMgr>.Ins.OpenNoticeConfirmWindow(300010, null, null, ConfigAllControlVO.GoldWarSetUpTime);
                }
            });

        }

        /// <summary>
        /// Pending facing from clicking the own role: -1 means none, otherwise 0 to 7.
        /// </summary>
        private int mCircleClickDirection = -1;//点击NPC时的朝向设定临时变量

        /// <summary>
        /// Each call while a facing is pending adds one; the 60th consecutive call sends the latest
        /// facing and clears both fields. Clicking again changes the facing without resetting the
        /// count, so the send comes 60 calls after the first pending call with the last chosen
        /// facing.
        /// </summary>
        private void SynchronizationDirection()
        {
            var isCircleClick = mCircleClickDirection != -1;
            if (isCircleClick)
            {
                mSynchronizationDirectionCount++;
            }
            else
            {
                mSynchronizationDirectionCount = 0;
            }

            if (isCircleClick && mSynchronizationDirectionCount >= 60)//1秒钟
            {
                var curDirection = mCircleClickDirection;
                mSynchronizationDirectionCount = 0;
                mCircleClickDirection = -1;

                GlobalMgr.proxyMgr.thingProxy.ReqRoleActionDirection("", curDirection);
            }
        }

        /// <summary>
        /// Drops a pending facing without sending it; ClearSenceObjects calls this so a facing
        /// chosen on the old map is not sent later.
        /// </summary>
        public void StopSynchronizationDirection()
        {
            mCircleClickDirection = -1;
            mSynchronizationDirectionCount = 0;
        }

        /// <summary>
        /// The public overload clears queued waypoints on a cross-map change, while the scene
        /// callback and OnChangeMap pass false to keep the route.
        /// </summary>
        public void ChangeMap(int mapId, int x, int y)
        {
            ChangeMap(mapId, x, y, true);
        }

        /// <summary>
        /// Blocking checks run in order, battle, following team member, dungeon vote, each showing
        /// a tip and returning. If ThingMgr asks for confirmation, two scene lists block outright
        /// and any other case goes through a notice window; otherwise the change runs at once.
        /// </summary>
        public void ChangeMap(int mapId, int x, int y, bool clearAutoPoint)
        {
            if (HotSingleton<SettingModel>.Ins.returnIsBattle())
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70011);
                return;
            }
            if (HotSingleton<TeamModel>.Ins.IsMemberAndFollow())
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(520323);
                return;
            }

            if (HotSingleton<DungeonModel>.Ins.voteState)
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(751854);
                return;
            }

            if (HotSingleton<ThingMgr>.Ins.judgeChangeMapIsTips())
            {
                // These lists are checked against the current SceneId, not the target mapId.
                if (ConfigAllControlVO.RandomWar1.Contains(SceneId))
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(50227);
                    return;
                }
                if (ConfigAllControlVO.HomeWar.Contains(SceneId))
                {
                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(50228);
                    return;
                }
                // The callback repeats the steps of the else branch below; the two copies must be
                // changed together.
                HotSingleton<TipsMgr>.Ins.OpenNoticeWindow(50076.GetStringByLangID(),
                    10008.GetStringByLangID(),
                    () =>
                    {
                        //跨场景寻路,自动战斗结束
                        if (HotSingleton<SettingModel>.Ins.IsAutoMeetEnemy)
                        {
                            HotSingleton<SettingModel>.Ins.SetMeetEnemy(false);
                            BattleProxy.Instance.ReqAutoEnemy(false);
                        }
                        if (SceneId == mapId)
                        {
                            Log.Zero1("ChangeMap1=={0}==>(x,y)=({1},{2})", mapId, x, y);
                            SenceChangePosition(mapId, x, y, true);
                        }
                        else
                        {
                            if (clearAutoPoint)
                            {
                                ClearAutoPoint();
                            }
                            // IsChangingMap stays true until a load callback clears it, and
                            // CheckAutoMove returns early meanwhile.
                            HotSingleton<PlayerModel>.Ins.IsChangingMap = true;
                            GlobalMgr.proxyMgr.thingProxy.ReqChangeScene(mapId, x, y,1);
                        }
                    });
            }
            else
            {
                //跨场景寻路,自动战斗结束
                if (HotSingleton<SettingModel>.Ins.IsAutoMeetEnemy)
                {
                    HotSingleton<SettingModel>.Ins.SetMeetEnemy(false);
                    BattleProxy.Instance.ReqAutoEnemy(false);
                }
                if (SceneId == mapId)
                {
                    Log.Zero1("ChangeMap2=={0}==>(x,y)=({1},{2})", mapId, x, y);
                    SenceChangePosition(mapId, x, y, true);
                }
                else
                {
                    if (clearAutoPoint)
                    {
                        ClearAutoPoint();
                    }
                    HotSingleton<PlayerModel>.Ins.IsChangingMap = true;
                    GlobalMgr.proxyMgr.thingProxy.ReqChangeScene(mapId, x, y, 1);
                }

            }
        }

        //变化地图
        public void BattleOverChangeMap(int mapId, int x, int y)
        {
            // Unlike ChangeMap, only the battle check applies here: no team, vote or confirmation
            // checks, and the waypoint queue is never cleared.
            if (HotSingleton<SettingModel>.Ins.returnIsBattle())
            {
                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(70011);
                return;
            }
            //跨场景寻路,自动战斗结束
            if (HotSingleton<SettingModel>.Ins.IsAutoMeetEnemy)
            {
                HotSingleton<SettingModel>.Ins.SetMeetEnemy(false);
                BattleProxy.Instance.ReqAutoEnemy(false);
            }
            if (SceneId == mapId)
            {
                Log.Zero1("BattleOverChangeMap=={0}==>(x,y)=({1},{2})", mapId, x, y);
                SenceChangePosition(mapId, x, y, true);
            }
            else
            {
                HotSingleton<PlayerModel>.Ins.IsChangingMap = true;
                GlobalMgr.proxyMgr.thingProxy.ReqChangeScene(mapId, x, y, 1);
            }
        }

        //地图清除
        public void ClearSenceObjects(bool isClearRole, bool isReconnected)
        {
            // Movement is disabled and any pending facing is dropped first. With isClearRole true
            // and isReconnected false everything including scene resources is released; true with
            // true keeps scene resources; false keeps the role visible and resources loaded.
            StopSynchronizationDirection();
            GlobalMgr.playerMgr.SetMovable(false);
            
            if (isClearRole && ThingMgr.gRole != null)
            {
                // 隐藏玩家身上的物件
                ThingMgr.gRole.hideHeadStatue();
                ThingMgr.gRole.hideNameLabel();
                ThingMgr.gRole.hideOwnGameObj();

                // 清除角色模型封面
                GlobalMgr.playerMgr.AlterNowFollowState(false);
            }
            
            GlobalMgr.thingMgr.removeAllObject();
            GlobalMgr.thingModel.ClearForChangeMap();
            Singleton<WindowManager>.Instance.HideAllWindow();
            // 断线重连不需要清除主玩家的资源;优化从登录界面到进入游戏Loading增加100M主内存占用
            if (isClearRole && !isReconnected)
            {
                GlobalMgr.sceneMgr.clearSceneResource();
            }
        }

        //同地图切换位置
        public void SenceChangePosition(int mapid ,int pox , int poy,bool isSendMessage)
        {
            // Same-map teleport: the position goes to GameStone and the role's Lua position keeps
            // the current facing, and load completion is reported only when isSendMessage is true.
            Log.Zero1("同地图传送=={0}==>(x,y)=({1},{2})", mapid, pox, poy);
            
            // Sampled before the teleport; the delayed follow check below uses this value.
            bool isMoving = GlobalMgr.playerMgr.controlModule.getIsMoving();

            GlobalMgr.sceneMgr.senceChangePosition(mapid, pox, poy);
            int dir = ThingMgr.gRole.getDirection();
            ThingMgr.gRole.updateLuaPosition(pox, poy, dir);
            if (isSendMessage)
            {
                HotSingleton<ProxyMgr>.Ins.thingProxy.ReqSceneLoadComplete(mapid, pox, poy);
            }
            
            // 寻路传送时，队员和族员需要延迟一点跟随位移
            if (isMoving && HotSingleton<TeamModel>.Ins.TeamId > 0 && HotSingleton<TeamModel>.Ins.IsMember() ||
                             HotSingleton<ChiefModel>.Ins.CheckInTribe())
            {
                // && binds tighter than ||, so the test is (moving and in a team and a member) or
                // in a tribe: a tribe member gets the delayed reapply even when standing still.
                // The timer repeats the same position and captured facing after 0.5 seconds, then
                // raises the position change event.
                HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(0.5f, (timer) =>
                {
                    GlobalMgr.sceneMgr.senceChangePosition(mapid, pox, poy);
                    ThingMgr.gRole.updateLuaPosition(pox, poy, dir);

                    // 该移动完成后，其他模块需要在场景中显示
                    EventID.PLAYER_MAP_POS_CHANGE_EVENT.gameEventNotifyAll();
                });
            }
        }

        /// <summary>
        /// 场景产生此事件，刷新场景物件
        /// </summary>
        private void OnRefreshThings()
        {
            // Handles SCENE_REFRESH_THING, which OnExitBattle also raises.
            GlobalMgr.thingModel.RefreshThing();
        }

        /// <summary>
        /// 该坐标有阻拦
        /// </summary>
        /// <param name="objs"></param>
        private void WaylayEvent(List<FindThingObj> objs)
        {
            // Only objs[0] is examined. isWaylay becomes true just when that object is type 4,
            // resolves to a Thing whose npcType is waylay, and its npcID is not one of the two
            // excluded ids; every other path, including null or empty input, sets it false.
            if (objs != null && objs.Count > 0)
            {
                FindThingObj obj = objs[0];
                if (obj.thingType == 4)
                {
                    int uid = 0;
                    // A uid that does not parse leaves 0, so the lookup is done with uid 0.
                    int.TryParse(obj.uid, out uid);
                    Thing npc = HotSingleton<ThingMgr>.Ins.getObj(uid);
                    if (npc == null)
                    {
                        XSingleton<GameStone.SceneMgr>.Singleton.isWaylay = false;
                        return;
                    }
                    if (npc.mData.npcType == (int)NpcType.waylay)
                    {
                        Log.Zero1($"触发了拦路事件uid={uid};roleId ={npc.mData.roleId};npcId = {npc.mData.npcID};shopNpcId = {npc.mData.shopNpcId}");
                        if (npc.mData.npcID == 210002 || npc.mData.npcID == 210007)
                        {
                            XSingleton<GameStone.SceneMgr>.Singleton.isWaylay = false;
                            return;
                        }
                        
                        XSingleton<GameStone.SceneMgr>.Singleton.isWaylay = true;
                        return;
                    }
                    XSingleton<GameStone.SceneMgr>.Singleton.isWaylay = false;
                    return;
                    
                }
                XSingleton<GameStone.SceneMgr>.Singleton.isWaylay = false;
                return;
                
            }
            XSingleton<GameStone.SceneMgr>.Singleton.isWaylay = false;
        }

        /// <summary>
        /// 通知到达目标点
        /// </summary>
        private void MapTargetPointEvent(int mapId, int x, int y)
        {
            // With a route active, reaching exactly the head point on its map dequeues it; any
            // other arrival point discards the whole queue. For example, head (1001,10,20) and
            // arrival at (1001,10,21) clears the route. The broadcast below runs whether or not a
            // route exists, but only once a map is loaded.
            if (PathUtils.IsEditor)
            {
                Log.Zero2("MapTargetPointEvent===>map={0},x={1},y={2}", mapId, x, y);
            }

            if (IsAutoMove)
            {
                AutoMoveData data = autoPoints.Peek();
                if (data.MapId == mapId)
                {
                    if (data.x == x && data.y == y)
                    {
                        onAutoMoveEnd();
                    }
                    else
                    {
                        ClearAutoPoint();
                    }
                }
                else
                {
                    ClearAutoPoint();
                }
            }

            if (!GlobalMgr.sceneMgr.isMapLoaded())
            {
                return;
            }

            EventID.SCENE_MOVE_TO_TARGET_POINT.gameEventNotifyAll(mapId, x, y);
        }

        /// <summary>
        /// 点击NPC
        /// </summary>
        /// <param name="npcs"></param>
        private void NpcEvent(List<FindThingObj> npcs)
        {
            // A single hit goes straight to ClickNpc without the monster filter; several hits are
            // filtered to resolvable, non-monster type 4 things, and the popup opens only if at
            // least one remains.
            if (npcs != null && npcs.Count > 0)
            {
                if (npcs.Count == 1)
                {
                    FindThingObj obj = npcs[0];
                    ClickNpc(obj);
                }
                else
                {
                    List<FindThingObj> tempList = new List<FindThingObj>();
                    for (int i = 0; i < npcs.Count; i++)
                    {
                        FindThingObj obj = npcs[i];
                        if (obj.thingType == 4)
                        {
                            int uid = 0;
                            int.TryParse(obj.uid, out uid);
                            Thing npc = HotSingleton<ThingMgr>.Ins.getObj(uid);
                            if (npc != null && npc.mData!=null && npc.mData.npcType != (int)NpcType.monster)
                            {
                                tempList.Add(obj);
                            }
                        }
                    }
                    if (tempList.Count > 0)
                    {
                        //处理完3D、2D触发事件，进行含有多个NPC弹窗处理
                        HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(0.05f, (tiemr) =>
                        {
                            // tempList is captured by the timer callback and must not be reused
                            // after this point.
                            HotSingleton<TipsMgr>.Ins.OpenPopup(0, PopupViewType.PlayerTips, TipsType.NormalItem,
                                tempList, 0, 0, 1);
                        });

                        Log.Zero1("----选择了多个NPC，列表弹窗显示处理！");
                    }
                }
            }
        }

        /// <summary>
        /// 点击物体 人 或者是 拖尾
        /// 目前没有拖尾模型
        /// </summary>
        /// <param name="objs"></param>
        private void SceneObjsEvent(List<FindThingObj> objs)
        {
            //判定改一下 只有玩家自身
            if (objs != null && objs.Count == 1 && objs[0].thingType == 1)
            {
                // Exactly one type 1 object turns the role one step clockwise in 0 to 7, wrapping
                // 7 to 0: facing 3 becomes 4, facing 7 becomes 0. The facing is also stored for
                // SynchronizationDirection.
                int dir = ThingMgr.gRole.getDirection();
                dir = dir < 7 ? ++dir : 0;
                mCircleClickDirection = dir;
                ThingMgr.gRole.changeDirection(dir);
            }
            else
            {
                //处理完3D、2D触发事件，进行含有多个NPC弹窗处理
                HotSingleton<ZeroTimerManager>.Ins.StartOnceFixTimer(0.05f, (tiemr) =>
                {
                    // Every other case, including null or empty lists, is passed as is to the
                    // popup after the short delay.
                    ClickPlayerOrItem(objs);
                });
            }
        }

        //场景 玩家或者物体
        public void ClickPlayerOrItem(List<FindThingObj> objs)
        {
            // The same popup call as the multi-NPC case, except for the final argument, 0 here and
            // 1 there.
            HotSingleton<TipsMgr>.Ins.OpenPopup(0, PopupViewType.PlayerTips, TipsType.NormalItem, objs, 0, 0, 0);
        }



        public void ClickNpc(FindThingObj npc)
        {
            // Non-NPC types are ignored; an uid with no matching Thing passes null to NpcLogic.
            if (npc.thingType == 4)
            {
                int uid = 0;
                int.TryParse(npc.uid, out uid);
                Thing npcObject = HotSingleton<ThingMgr>.Ins.getObj(uid);
                HotSingleton<NpcDialogMgr>.Ins.NpcLogic(npcObject);
            }
        }


        #region 寻路

        public bool IsAutoMove
        {
            get
            {
                // True while any waypoint is queued; OnExitBattle copies it into the player's
                // auto-move state.
                return autoPoints.Count > 0;
            }
        }

        public void AutoMove(int mapID, int x, int y, List<List<int>> dotPos = null)
        {
            AutoMove(new AutoMoveData(mapID, x, y), dotPos);
        }

        public void AutoMove(AutoMoveData data, List<List<int>> dotPos = null)
        {
            // Ignored during battle; otherwise the queue is replaced, not appended, and pathing
            // starts toward the new head. dotPos, when given, replaces the scene's teleporter list
            // for the final map change.
            if (HotSingleton<SettingModel>.Ins.returnIsBattle())
                return;
            ClearAutoPoint();
            autoPoints.Enqueue(data);
            CheckAutoMove(dotPos);
        }

        public void AutoMove(List<AutoMoveData> data, List<List<int>> dotPos = null)
        {
            // Points are queued in list order; an empty list leaves the queue empty and
            // CheckAutoMove returns immediately.
            if (HotSingleton<SettingModel>.Ins.returnIsBattle())
                return;
            ClearAutoPoint();
            for (int i = 0; i < data.Count; i++)
            {
                autoPoints.Enqueue(data[i]);
            }
            CheckAutoMove(dotPos);
        }

        public void CheckAutoMove(List<List<int>> setDot = null)
        {
            if (!IsAutoMove)
            {
                return;
            }
            // Only the head is acted on. A target scene without config or teleporters stops here
            // with the queue intact.
            AutoMoveData point = autoPoints.Peek();

            ConfigSceneVO sceneVo = HotSingleton<ConfigSceneMgr>.Ins.getVO(point.MapId);
            if (sceneVo == null || sceneVo.teleporter == null)
            {
                Log.Zero2("场景id：" + point.MapId + "===》默认传送点没有配置");
                return;
            }

            if (SceneId == point.MapId)
            {
                // Standing exactly on the head point on its map removes that point and returns
                // without moving on to the next one.
                if (ThingMgr.gRole.mPosition.x == point.x && ThingMgr.gRole.mPosition.y == point.y)
                {
                    Log.Zero2("已经在当前位置");
                    removeAutoPoint();
                    return;
                }
            }

            // While a scene change is pending the route waits; LoadMap's delayed call retries it
            // after the new map loads.
            if (HotSingleton<PlayerModel>.Ins.IsChangingMap)
            {
                Log.Zero2("正在切换地图");
                return;
            }

            // A manual click move clears the route through onClickSceneToMove. When the walk
            // completes, the head point and either setDot or the scene's teleporters go to
            // OnChangeMap.
            GlobalMgr.playerMgr.AddClickNewMoveEvent(onClickSceneToMove);
            GlobalMgr.playerMgr.moveToPoint(point.MapId, point.x, point.y, () =>
            {
                if (setDot != null)
                {
                    OnChangeMap(point, setDot);
                }
                else
                {
                    OnChangeMap(point, sceneVo.teleporter);
                }
            });
        }

        public void ClearAutoPoint()
        {
            // Clearing also turns off GameStone's auto-move state.
            autoPoints.Clear();

            XSingleton<GameStone.PlayerMgr>.Singleton.SetAutoMoveState(false);
        }

        private void removeAutoPoint()
        {
            // Dequeue throws on an empty queue; both callers run only while IsAutoMove is true.
            autoPoints.Dequeue();
        }

        private void onClickSceneToMove()
        {
            ClearAutoPoint();
        }

        private void onAutoMoveEnd()
        {
            removeAutoPoint();
        }

        public void OnChangeMap(AutoMoveData mapData, List<List<int>> teleporter)
        {
            // Chooses the teleporter nearest the waypoint by straight-line distance, keeping the
            // earlier index on ties; each entry needs at least x and y. For pos (10,10) and
            // [[0,0],[12,10],[10,13]] the distances are about 14.1, 2 and 3, so
            // ChangeMap(map,12,10,false) runs and the queue is kept.
            Vector2Int pos = new Vector2Int(mapData.x, mapData.y);
            if (teleporter == null || teleporter.Count == 0)
            {
                Log.ZeroError("场景id：" + mapData.MapId + "===》默认传送点没有配置");
                return;
            }
            // A single entry skips the search and uses index 0.
            if (teleporter.Count >= 2)
            {
                int rec = 0;
                float dis = Vector2Int.Distance(pos, new Vector2Int(teleporter[0][0], teleporter[0][1]));
                for (int i = 1; i < teleporter.Count; i++)
                {
                    float tempDis = Vector2Int.Distance(pos, new Vector2Int(teleporter[i][0], teleporter[i][1]));
                    if (tempDis < dis)
                    {
                        dis = tempDis;
                        rec = i;
                    }
                }
                ChangeMap(mapData.MapId, teleporter[rec][0], teleporter[rec][1], false);
            }
            else
            {
                ChangeMap(mapData.MapId, teleporter[0][0], teleporter[0][1], false);
            }
        }

        /// <summary>
        /// Waypoint route consumed from the head; filled by AutoMove, emptied by ClearAutoPoint,
        /// read by IsAutoMove.
        /// </summary>
        private Queue<AutoMoveData> autoPoints = new Queue<AutoMoveData>();
        #endregion

        public void OnExitBattle()
        {
            //回到主角原来位置
            ThingMgr.gRole.setPosition(HotSingleton<PlayerModel>.Ins.PlayerData.Pox, HotSingleton<PlayerModel>.Ins.PlayerData.Poy);
            // The role is first put back at the position stored in PlayerData, then movement is
            // enabled and the auto-move state is restored from the queue, before the battle map is
            // cleared and things are refreshed.
            XSingleton<GameStone.PlayerMgr>.Singleton.SetMovable(true);
            GlobalMgr.playerMgr.SetAutoMoveState(IsAutoMove);
            Log.Zero1("退出战斗，恢复是否寻路状态");
            GlobalMgr.sceneMgr.senceChangePosition(SceneId, HotSingleton<PlayerModel>.Ins.PlayerData.Pox, HotSingleton<PlayerModel>.Ins.PlayerData.Poy);
            XSingleton<GameStone.SceneMgr>.Singleton.MapLayer.ClearBattleMap();
            // OnRefreshThings in this class is among the listeners, so things are rebuilt before
            // pathing resumes.
            EventID.SCENE_REFRESH_THING.gameEventNotifyAll();
            // Resumes the queued route from its head, if any.
            CheckAutoMove();
        }

        private void SystemSettingUpdate(SettingType settingType)
        {
            // Only name hiding and the simple model setting are handled; other setting types are
            // ignored.
            switch (settingType)
            {
                case SettingType.SettingHideName:
                    HotSingleton<ThingMgr>.Ins.setPlayerNameShowHide(null, 0);
                    break;
                case SettingType.SettingSimpleModel:
                    HotSingleton<ThingMgr>.Ins.setPlayerModelShowHide(null, 0);
                    break;
            }

        }

        /// <summary>
        /// Handle of the running Gather coroutine, or null when none; started in EnterMainScene's
        /// load callback and stopped there or in Destroy.
        /// </summary>
        private Coroutine gather;
        private bool couldGather()
        {
            // Gathering needs a current gather task, no battle, and a role that is not moving.
            return HotSingleton<TaskModel>.Ins.CurrentGatherTask != null&&
                !HotSingleton<SettingModel>.Ins.returnIsBattle()&&
                !XSingleton<GameStone.PlayerMgr>.Singleton.controlModule.getIsMoving();
        }
        /// <summary>
        /// Polls each frame for a gather task that has not begun. It checks the task config, waits
        /// until couldGather holds with the role on wayfinding [scene, x, y], checks bag space,
        /// then runs rounds from CurrentGatherCount up to frequency: each round waits interval*10
        /// ms of frame time on the spot, sends the NPC event, and before the next round waits for
        /// TaskState.Schedule to catch up. Leaving the spot aborts, keeps the task and waits again;
        /// finishing or a full bag mid-task clears it.
        /// </summary>
        public IEnumerator Gather()
        {
            // The round target comes from the task's frequency; a value of 0 or less clears the
            // gather.
            var targetGatherCount = 0;
            bool isShowFullTips = false;
            while (true)
            {
                //采集逻辑
                yield return null;
                if (HotSingleton<TaskModel>.Ins.CurrentGatherTask != null)
                {
                    // GatherBeginTime of 0 or less means no round is under way; it is set to
                    // server time when a round starts and reset to 0 when the role leaves or a
                    // round is sent.
                    if (HotSingleton<TaskModel>.Ins.GatherBeginTime <= 0)
                    {
                        var task = HotSingleton<ConfigTaskMgr>.Ins.getVO(HotSingleton<TaskModel>.Ins.CurrentGatherTask.taskId);
                        if (task == null)
                        {
                            Log.ZeroError($"采集 {HotSingleton<TaskModel>.Ins.CurrentGatherTask.ID} 对应任务为空,检查任务详情表");
                            HotSingleton<TaskModel>.Ins.ClearGather();
                            continue;
                        }

                        targetGatherCount = task.frequency;
                        if (targetGatherCount <= 0)
                        {
                            HotSingleton<TaskModel>.Ins.ClearGather();
                            Log.ZeroError($"任务 {task.ID} 对应的采集数量为0,检查任务详情表的frequency字段");
                            continue;
                        }
                        
                        
                        var timer = 0L;
                        //点击后检测一次
                        while (true)
                        {
                            // Waits here frame by frame until couldGather holds and scene, x and y
                            // equal wayfinding[0], [1] and [2].
                            var curScene = HotSingleton<GameSceneMgr>.Ins.CurSceneID;
                            var curPosX = HotSingleton<GameSceneMgr>.Ins.CurPosX;
                            var curPosY = HotSingleton<GameSceneMgr>.Ins.CurPosY;
                            if (couldGather() &&
                                curScene == task.wayfinding[0] && curPosX == task.wayfinding[1] && curPosY == task.wayfinding[2])
                            {
                                // Both values start from the same server time, so timer minus
                                // GatherBeginTime begins at 0 and then grows only by frame deltas.
                                HotSingleton<TaskModel>.Ins.GatherBeginTime = HotSingleton<ZeroTimerManager>.Ins.ServerTime_Ms;
                                timer = HotSingleton<ZeroTimerManager>.Ins.ServerTime_Ms;
                                break;
                            }
                            // Resetting per waiting frame lets the bag-full tip show again after
                            // the role leaves and returns; if the role never leaves, the retry
                            // after a full bag breaks out at once and the tip is not repeated.
                            isShowFullTips = false;
                            yield return null;
                        }

                        //判断背包容量
                        if (!HotSingleton<BagModel>.Ins.CheckCouldAddBag(HotSingleton<TaskModel>.Ins.CurrentGatherTask.item))
                        {
                            if (!isShowFullTips)
                            {
                                HotSingleton<TipsMgr>.Ins.ShowLanguageTips(900058);
                                isShowFullTips = true;
                            }
                          
                            // A full bag resets the begin time and retries from the outer loop on
                            // the next frame, without clearing the task.
                            HotSingleton<TaskModel>.Ins.GatherBeginTime = 0;
                            continue;
                        } 
                        
                        // timer counts milliseconds, so interval is scaled by 10: an interval of
                        // 150 gives a 1500 ms wait per round.
                        var targetTime = HotSingleton<TaskModel>.Ins.CurrentGatherTask.interval * 10;
                        if (HotSingleton<TaskModel>.Ins.CurrentGatherTask.eventId <= 0)
                        {
                            Log.ZeroError($"采集 {HotSingleton<TaskModel>.Ins.CurrentGatherTask.ID} 对应事件为空,检查任务详情表");
                            HotSingleton<TaskModel>.Ins.GatherBeginTime = 0;
                            HotSingleton<TaskModel>.Ins.ClearGather();
                            continue;
                        }
                        var isOut = false;
                        var currentGatherCount = HotSingleton<TaskModel>.Ins.CurrentGatherCount;
                        // Starting at CurrentGatherCount resumes partial progress: frequency 3
                        // with count 1 runs i = 1 and 2, sending two requests.
                        for (var i = currentGatherCount; i < targetGatherCount; i++)
                        {
                            // The first round opens the effect window; later rounds, with it still
                            // open, raise the begin event.
                            if (!Singleton<WindowManager>.Instance.IsOpenWindow<GatheringEffectWindow>())
                            {
                                Singleton<WindowManager>.Instance.Open<GatheringEffectWindow>();
                            }
                            else
                            {
                                EventID.GATHER_STATE_BEGIN.gameEventNotifyAll();
                            }
                            //之前有采集光圈需要时间间隔
                            while (timer - HotSingleton<TaskModel>.Ins.GatherBeginTime < targetTime)
                            {
                                // Each frame on the spot adds Time.deltaTime in milliseconds to
                                // timer; moving, battle or a position change ends the wait with
                                // isOut.
                                var curScene = HotSingleton<GameSceneMgr>.Ins.CurSceneID;
                                var curPosX = HotSingleton<GameSceneMgr>.Ins.CurPosX;
                                var curPosY = HotSingleton<GameSceneMgr>.Ins.CurPosY;
                                if (couldGather() &&
                                    curScene == task.wayfinding[0] && curPosX == task.wayfinding[1] && curPosY == task.wayfinding[2])
                                {
                                    yield return null;
                                    timer += (long)(Time.deltaTime * 1000);
                                }
                                else
                                {
                                    isOut = true;
                                    HotSingleton<TaskModel>.Ins.GatherBeginTime = 0;
                                    break;
                                }
                            }

                            // An abort leaves the task in place, so the outer loop waits at the
                            // spot again when the role returns.
                            if (isOut)
                            {
                                isShowFullTips = false;
                                EventID.GATHER_STATE_CLOSE.gameEventNotifyAll();
                                break;
                            }

                            //判断背包容量
                            if (!HotSingleton<BagModel>.Ins.CheckCouldAddBag(HotSingleton<TaskModel>.Ins.CurrentGatherTask.item))
                            {
                                // A full bag here breaks without isOut, which falls through to
                                // ClearGather below and ends the task.
                                if (!isShowFullTips)
                                {
                                    HotSingleton<TipsMgr>.Ins.ShowLanguageTips(900058);
                                    isShowFullTips = true;
                                }
                                break;
                            }
                            
                            
                            //发送采集协议
                            var shopNpcId = HotSingleton<ConfigNpcMgr>.Ins.getVO(task.taskNpcID).shopNpcId;
                            // The request uses the shop NPC id configured for the task's NPC and
                            // the gather task's event id.
                            HotSingleton<ProxyMgr>.Ins.npcProxy.ReqNpcEvent(shopNpcId, HotSingleton<TaskModel>.Ins.CurrentGatherTask.eventId);
                            // curCount is built from i, the round that was just sent.
                            // It is the progress value the wait below compares against.
                            var curCount = i + 1;
                            // Both counters reset; a later round restarts them only after the
                            // server progress wait.
                            HotSingleton<TaskModel>.Ins.GatherBeginTime = 0;
                            timer = 0;
                            //等待采集完成是采集下一次
                            //判断是否采集完成
                            if (curCount < targetGatherCount)
                            {
                                // With frequency 3, after round i = 1 curCount is 2, so the loop
                                // waits until Schedule is at least 2; after i = 2 curCount is 3,
                                // no wait happens and the loop ends.
                                while (HotSingleton<TaskModel>.Ins.TaskState.Schedule < curCount)
                                {
                                    yield return null;
                                }
                                HotSingleton<TaskModel>.Ins.GatherBeginTime = HotSingleton<ZeroTimerManager>.Ins.ServerTime_Ms;
                                timer = HotSingleton<ZeroTimerManager>.Ins.ServerTime_Ms;
                            }
                        }

                        // Reached after all rounds or a bag-full break; an abort skips this so the
                        // task is kept.
                        if (!isOut)
                        {
                            HotSingleton<TaskModel>.Ins.ClearGather();
                            EventID.GATHER_STATE_CLOSE.gameEventNotifyAll();
                        }
                        // Flags reset for the next task, which the outer loop checks on the
                        // following frame.
                        isShowFullTips = false;
                        HotSingleton<TaskModel>.Ins.GatherBeginTime = 0;
                    }
                }
            }
        }
    }
}
