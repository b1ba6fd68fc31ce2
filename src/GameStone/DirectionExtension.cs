using UnityEngine;

namespace GameStone
{
    public static class DirectionExtension
    {
        /// <summary>
        /// The facing of a grid step (x right, y down) as a Direction 0 to 7 clockwise from up;
        /// a zero step gives Center.
        /// </summary>
        public static Direction DiamondVector2IntToDirection(Vector2Int vec)
        {
            int sx = vec.x > 0 ? 1 : (vec.x < 0 ? -1 : 0);
            int sy = vec.y > 0 ? 1 : (vec.y < 0 ? -1 : 0);
            if (sx == 0 && sy == 0) return Direction.Center;
            if (sx == 0) return (Direction)(sy < 0 ? 0 : 4);
            if (sy == 0) return (Direction)(sx > 0 ? 2 : 6);
            if (sx > 0) return (Direction)(sy < 0 ? 1 : 3);
            return (Direction)(sy > 0 ? 5 : 7);
        }
    }
}
