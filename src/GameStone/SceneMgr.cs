using System;
using System.Collections.Generic;

namespace GameStone
{
    /// <summary>
    /// The engine side of the map scene: the loaded map, its layer and the volumes. The game
    /// registers its handlers for map changes, clicks on NPCs and scene objects, waylays and map
    /// targets here. Loading is immediate; nothing is drawn or played.
    /// </summary>
    public class SceneMgr
    {
        public int currentMapId;
        public bool isWaylay;
        public MapLayer MapLayer = new MapLayer();

        private bool m_mapLoaded;
        // The volumes that the game saved (SettingModel.SaveSetting's PlayerPrefs keys), 70 until it saves one.
        private readonly int[] m_volumes = { UnityEngine.PlayerPrefs.GetInt("SettingSoundVoice", 70), UnityEngine.PlayerPrefs.GetInt("SettingSoundEffect", 70) };
        private Action<int, int, int> m_onChangeMap;
        private Action<List<FindThingObj>> m_onClickNpc;
        private Action<List<FindThingObj>> m_onIsWaylay;
        private Action<List<FindThingObj>> m_onClickSceneObject;
        private Action<int, int, int> m_onMapTarget;

        public void Init()
        {
        }

        public void RegisterLuaChangeMap(Action<int, int, int> callback)
        {
            m_onChangeMap = callback;
        }

        public void RegisterLuaClickNPC(Action<List<FindThingObj>> callback)
        {
            m_onClickNpc = callback;
        }

        public void RegisterIsWaylay(Action<List<FindThingObj>> callback)
        {
            m_onIsWaylay = callback;
        }

        public void RegisterLuaClickSceneObject(Action<List<FindThingObj>> callback)
        {
            m_onClickSceneObject = callback;
        }

        public void RegisterMapTarget(Action<int, int, int> callback)
        {
            m_onMapTarget = callback;
        }

        /// <summary>
        /// The player reached (x, y) of map mapId.
        /// </summary>
        internal void OnMapTarget(int mapId, int x, int y)
        {
            m_onMapTarget?.Invoke(mapId, x, y);
        }

        /// <summary>
        /// The things on a cell that the player walks onto; true when one of them waylays him.
        /// </summary>
        internal bool OnWaylay(List<FindThingObj> things)
        {
            isWaylay = false;
            m_onIsWaylay?.Invoke(things);
            return isWaylay;
        }

        /// <summary>
        /// The player stopped on (x, y): a transport point there (the maps' warp table) changes the map.
        /// </summary>
        internal void OnTransportPoint(int x, int y)
        {
            ILGame.ConfigMapwarpVO warp = ILGame.ConfigMapwarpMgr.Ins.GetWarpConfigByMapId(currentMapId, x, y);
            if (warp != null && warp.afterX.Count >= 2)
                m_onChangeMap?.Invoke(warp.afterScene, warp.afterX[0], warp.afterX[1]);
        }

        /// <summary>
        /// A tap on the thing uid on the map: an NPC goes to the NPC handler, any other thing (the
        /// player, other roles) to the scene-object one. False when no such thing stands there.
        /// </summary>
        public bool ClickThing(long uid)
        {
            ThingObj obj = XSingleton<PlayerMgr>.Singleton.FindThing(uid);
            if (obj == null) return false;
            var things = new List<FindThingObj> { new FindThingObj { thingType = obj.thingType, uid = uid.ToString() } };
            if (obj.thingType == 4)
                m_onClickNpc?.Invoke(things);
            else
                m_onClickSceneObject?.Invoke(things);
            return true;
        }

        /// <summary>
        /// Loads map mapId with the player at (x, y), then calls onLoaded.
        /// </summary>
        public void LoadMap(int mapId, int x, int y, Action onLoaded)
        {
            currentMapId = mapId;
            MapLayer.currentFloor = mapId;
            m_mapLoaded = true;
            // The player may move on the loaded map (the game stops him while it clears the old one).
            XSingleton<PlayerMgr>.Singleton.SetMovable(true);
            senceChangePosition(mapId, x, y);
            onLoaded?.Invoke();
        }

        public bool isMapLoaded()
        {
            return m_mapLoaded;
        }

        /// <summary>
        /// Puts the player on (x, y) of the current map.
        /// </summary>
        public void senceChangePosition(int mapId, int x, int y)
        {
            ThingObj character = XSingleton<PlayerMgr>.Singleton.Character;
            if (character != null)
                character.SetPosWithLocationXY(x, y);
        }

        /// <summary>
        /// Reads the maps' transfer points: here they are looked up in the warp table when the player stops (OnTransportPoint).
        /// </summary>
        public void LoadTransportPointMessage()
        {
        }

        /// <summary>
        /// Gives the cell near (x, y) where an item may be dropped: the cell itself (1: may drop).
        /// </summary>
        public void getDropItemPoint(int x, int y, Action<int, int, int> callback)
        {
            callback(x, y, 1);
        }

        /// <summary>
        /// Whether a stall may be set up on (x, y); with no map data here every cell may.
        /// </summary>
        public bool IsRightStall(int x, int y)
        {
            return true;
        }

        public void PlayBgm(int musicId)
        {
        }

        public void StopBgm()
        {
        }

        /// <summary>
        /// Volume 0-100 of channel 0 (music) or 1 (sound effects).
        /// </summary>
        public int AutionGet(int channel)
        {
            return m_volumes[channel];
        }

        public void AutioSet(int value, int channel)
        {
            m_volumes[channel] = value;
        }

        public void clearGraphicsResource()
        {
        }

        public void clearSceneResource()
        {
        }
    }
}
