using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// The player's walking: the path of the last move and the call when a path was found.
    /// Moves end at once, so the player is never seen moving.
    /// </summary>
    public class PlayerControlModule
    {
        public List<Vector2Int> AStarPath;

        private readonly PlayerMgr m_owner;
        private Action m_onFindPathFinish;

        public PlayerControlModule(PlayerMgr owner)
        {
            m_owner = owner;
        }

        public bool getIsMoving()
        {
            return false;
        }

        public void RegisterFindPathFinish(Action action)
        {
            m_onFindPathFinish = action;
        }

        public void RemoveFindPathFinish()
        {
            m_onFindPathFinish = null;
        }

        public void MoveTo(Vector2Int target)
        {
            ThingObj character = m_owner.Character;
            if (character == null) return;
            AStarPath = XSingleton<SceneMgr>.Singleton.MapLayer.AStar
                .GeneratePath(new Vector2Int(character.pox, character.poy), target, true).path;
            m_onFindPathFinish?.Invoke();
            m_owner.MoveCharacter(target.x, target.y);
        }
    }
}
