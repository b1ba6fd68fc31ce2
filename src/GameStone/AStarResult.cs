using System.Collections.Generic;
using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// A found path: the cells after the start, in walking order.
    /// </summary>
    public class AStarResult
    {
        public List<Vector2Int> path = new List<Vector2Int>();

        public bool IsValid()
        {
            return path.Count > 0;
        }
    }
}
