using System.Collections.Generic;
using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// Path finding on the map grid. No blocked cells are known here, so a path is the straight
    /// line of cells from start to end (each step to a neighbouring cell).
    /// </summary>
    public class AStar
    {
        public AStarResult GeneratePath(Vector2Int start, Vector2Int end, bool allowDiagonal)
        {
            var result = new AStarResult();
            Vector2Int p = start;
            while (p != end)
            {
                int dx = System.Math.Sign(end.x - p.x);
                int dy = System.Math.Sign(end.y - p.y);
                if (!allowDiagonal && dx != 0)
                    dy = 0;
                p = new Vector2Int(p.x + dx, p.y + dy);
                result.path.Add(p);
            }
            return result;
        }
    }
}
