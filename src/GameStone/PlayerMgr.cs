using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// The engine side of the characters on the map: makes and removes them, keeps the player's
    /// own character and its movement state. A walk takes the character along its path at once;
    /// nothing is drawn.
    /// </summary>
    public class PlayerMgr
    {
        public ThingObj Character;
        public PlayerControlModule controlModule;

        private bool m_movable;
        private bool m_autoMove;
        private bool m_follow;
        private bool m_isBattle;
        private Action<int, List<int>> m_onMoveListSend;
        private Action<int, int, int> m_onRoleMove;
        private Action<bool> m_onSetAutoIcon;
        private Action m_onClickNewMove;
        private readonly List<ThingObj> m_things = new List<ThingObj>();

        public PlayerMgr()
        {
            controlModule = new PlayerControlModule(this);
        }

        public ThingObj CreateObject(int id, bool isSelf, int thingType, int x, int y)
        {
            ThingObj obj = new GameObject("Thing_" + id).AddComponent<ThingObj>();
            obj.uId = id;
            obj.thingType = thingType;
            // The name plate stands on the thing, as the UI panel under the thing's object does in Unity.
            obj.nameLable.displayObject.gameObject.transform.SetParent(obj.transform);
            obj.SetPosWithLocationXY(x, y);
            if (isSelf)
                Character = obj;
            m_things.Add(obj);
            return obj;
        }

        public void RemoveObject(ThingObj obj)
        {
            if (obj == null) return;
            if (obj == Character)
                Character = null;
            m_things.Remove(obj);
            UnityEngine.Object.Destroy(obj.gameObject);
        }

        /// <summary>
        /// A model shown in the UI, not placed on the map.
        /// </summary>
        public ThingObj CreateUIObject(uint aniId)
        {
            ThingObj obj = new GameObject("UIModel_" + aniId).AddComponent<ThingObj>();
            obj.InitAnimation(aniId);
            return obj;
        }

        public void RemoveUIObject(ThingObj obj)
        {
            if (obj != null)
                UnityEngine.Object.Destroy(obj.gameObject);
        }

        public void HideMainPlayer()
        {
            if (Character != null)
                Character.gameObject.SetActive(false);
        }

        public void SetMovable(bool movable)
        {
            m_movable = movable;
        }

        public void SetAutoMoveState(bool autoMove)
        {
            m_autoMove = autoMove;
        }

        public void AlterNowFollowState(bool follow)
        {
            m_follow = follow;
        }

        public bool getFollowState()
        {
            return m_follow;
        }

        public void SetIsBattle(bool isBattle)
        {
            m_isBattle = isBattle;
        }

        /// <summary>
        /// Leaving a special map (type, its parameter); the map itself is loaded by SceneMgr.LoadMap.
        /// </summary>
        public void changeMap(int type, string param)
        {
        }

        public void RegisterMoveListSendServerAction(Action<int, List<int>> action)
        {
            m_onMoveListSend = action;
        }

        public void RegisterRoleMoveLuaSysAction(Action<int, int, int> action)
        {
            m_onRoleMove = action;
        }

        public void RegisterSetAutoIconAction(Action<bool> action)
        {
            m_onSetAutoIcon = action;
        }

        /// <summary>
        /// Called when the player clicks the scene to walk somewhere himself.
        /// </summary>
        public void AddClickNewMoveEvent(Action action)
        {
            m_onClickNewMove = action;
        }

        /// <summary>
        /// Walks the player to (x, y) of map mapId. A point on another map can't be walked to:
        /// onOtherMap is called, for the game to change the map first.
        /// </summary>
        public void moveToPoint(int mapId, int x, int y, Action onOtherMap)
        {
            if (mapId != XSingleton<SceneMgr>.Singleton.currentMapId)
                onOtherMap?.Invoke();
            else
                Walk(x, y);
        }

        /// <summary>
        /// A tap on cell (x, y) of the map: the player walks there by his own choice, which ends an
        /// auto route; a transport point at the end changes the map.
        /// </summary>
        public void ClickMove(int x, int y)
        {
            if (!m_movable || Character == null) return;
            m_onClickNewMove?.Invoke();
            if (Walk(x, y))
                XSingleton<SceneMgr>.Singleton.OnTransportPoint(x, y);
        }

        /// <summary>
        /// The thing with this id on the map, or null.
        /// </summary>
        public ThingObj FindThing(long uid)
        {
            return m_things.Find(t => t.uId == uid);
        }

        /// <summary>
        /// Walks the path to (x, y) cell by cell; a thing that waylays (SceneMgr.isWaylay, set by
        /// the game for the things on the cell) stops the walk on the cell before it. The walked
        /// path goes to the game as x, y pairs; true when (x, y) was reached.
        /// </summary>
        private bool Walk(int x, int y)
        {
            if (!m_movable || Character == null) return false;
            SceneMgr scene = XSingleton<SceneMgr>.Singleton;
            var start = new Vector2Int(Character.pox, Character.poy);
            List<Vector2Int> path = scene.MapLayer.AStar.GeneratePath(start, new Vector2Int(x, y), true).path;
            var walked = new List<int>();
            Vector2Int end = start;
            for (int i = 0; i < path.Count; i++)
            {
                List<FindThingObj> found = ThingsAt(path[i]);
                if (found.Count > 0 && scene.OnWaylay(found)) break;
                walked.Add(path[i].x);
                walked.Add(path[i].y);
                end = path[i];
            }
            controlModule.AStarPath = path;
            if (walked.Count > 0)
            {
                Vector2Int from = walked.Count > 2 ? new Vector2Int(walked[walked.Count - 4], walked[walked.Count - 3]) : start;
                Character.ChangeActionDirection(-1, (int)DirectionExtension.DiamondVector2IntToDirection(end - from));
                m_onMoveListSend?.Invoke(Character.getDirection(), walked);
            }
            return MoveCharacter(end.x, end.y) && end.x == x && end.y == y;
        }

        private List<FindThingObj> ThingsAt(Vector2Int cell)
        {
            var found = new List<FindThingObj>();
            foreach (ThingObj t in m_things)
                if (t != Character && t.pox == cell.x && t.poy == cell.y)
                    found.Add(new FindThingObj { thingType = t.thingType, uid = t.uId.ToString() });
            return found;
        }

        /// <summary>
        /// Puts the player on (x, y) and tells the game and the scene, as the end of a walk does.
        /// </summary>
        internal bool MoveCharacter(int x, int y)
        {
            if (!m_movable || Character == null) return false;
            Character.SetPosWithLocationXY(x, y);
            m_onRoleMove?.Invoke(Character.getDirection(), x, y);
            SceneMgr scene = XSingleton<SceneMgr>.Singleton;
            scene.OnMapTarget(scene.currentMapId, x, y);
            return true;
        }
    }
}
