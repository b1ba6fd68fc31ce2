using System;
using System.Collections.Generic;

namespace GameStone
{
    /// <summary>
    /// The engine side of the map scene. The game registers its handlers for map changes, clicks
    /// on NPCs and scene objects, waylays and map targets here.
    /// </summary>
    public class SceneMgr
    {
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
    }
}
