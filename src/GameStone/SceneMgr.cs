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
        private readonly int[] m_volumes = { 100, 100 };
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
        /// Loads map mapId with the player at (x, y), then calls onLoaded.
        /// </summary>
        public void LoadMap(int mapId, int x, int y, Action onLoaded)
        {
            currentMapId = mapId;
            MapLayer.currentFloor = mapId;
            m_mapLoaded = true;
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
        /// Reads the maps' transfer points; walking onto them is not done here.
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
