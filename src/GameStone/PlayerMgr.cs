using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// The engine side of the characters on the map: makes and removes them, keeps the player's
    /// own character and its movement state. A move takes the character to its target at once;
    /// nothing is walked or drawn.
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

        public PlayerMgr()
        {
            controlModule = new PlayerControlModule(this);
        }

        public ThingObj CreateObject(int id, bool isSelf, int thingType, int x, int y)
        {
            ThingObj obj = new GameObject("Thing_" + id).AddComponent<ThingObj>();
            obj.uId = id;
            obj.thingType = thingType;
            obj.SetPosWithLocationXY(x, y);
            if (isSelf)
                Character = obj;
            return obj;
        }

        public void RemoveObject(ThingObj obj)
        {
            if (obj == null) return;
            if (obj == Character)
                Character = null;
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
        /// Moves the player to (x, y) of the current map, then calls onArrive.
        /// </summary>
        public void moveToPoint(int mapId, int x, int y, Action onArrive)
        {
            if (MoveCharacter(x, y))
                onArrive?.Invoke();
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
