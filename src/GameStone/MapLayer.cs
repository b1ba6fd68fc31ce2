using UnityEngine;

namespace GameStone
{
    /// <summary>
    /// The map's grid: cells of TileWidth x TileHeight world units, and the big map (paper)
    /// picture of an area of cells, laid over it in proportion. Nothing is drawn.
    /// </summary>
    public class MapLayer
    {
        public const float TileWidth = 0.64f;
        public const float TileHeight = 0.47f;

        /// <summary>
        /// The map shown (its id).
        /// </summary>
        public int currentFloor;

        public AStar AStar = new AStar();

        public static Vector2Int WorldPosToLocation(Vector3 pos)
        {
            return new Vector2Int(Mathf.FloorToInt(pos.x / TileWidth), Mathf.FloorToInt(pos.y / TileHeight));
        }

        /// <summary>
        /// World position of cell (x, y)'s corner.
        /// </summary>
        public Vector2 GetTileDrawPos(int x, int y)
        {
            return new Vector2(x * TileWidth, y * TileHeight);
        }

        /// <summary>
        /// Size of an area of width x height cells, in cells.
        /// </summary>
        public Vector2 GetMapSize(int width, int height)
        {
            return new Vector2(width, height);
        }

        /// <summary>
        /// Whether the area is small enough to zoom in less; no area counts as small here.
        /// </summary>
        public bool CheckSmallMap(int width, int height)
        {
            return false;
        }

        /// <summary>
        /// The cell under paperPos of a picture of paperSize showing the cells of bounds.
        /// </summary>
        public bool PaperPosToGameMapPos(Vector2 paperPos, Vector2 paperSize, BoundsInt bounds, out Vector2Int gamePos, out Vector2 pixelPos)
        {
            pixelPos = paperPos;
            gamePos = new Vector2Int(bounds.xMin + Mathf.FloorToInt(paperPos.x / paperSize.x * bounds.size.x),
                bounds.yMin + Mathf.FloorToInt(paperPos.y / paperSize.y * bounds.size.y));
            return InBounds(gamePos, bounds);
        }

        /// <summary>
        /// The point of a picture of paperSize at tileOffset (0-1) inside cell gamePos; radius is
        /// half a cell's width on the picture.
        /// </summary>
        public bool GameMapPosToPaperPos(Vector2Int gamePos, BoundsInt bounds, Vector2 paperSize, Vector2 tileOffset, out Vector2 point, out float radius)
        {
            float cellW = paperSize.x / bounds.size.x;
            float cellH = paperSize.y / bounds.size.y;
            point = new Vector2((gamePos.x - bounds.xMin + tileOffset.x) * cellW, (gamePos.y - bounds.yMin + tileOffset.y) * cellH);
            radius = cellW / 2;
            return InBounds(gamePos, bounds);
        }

        private static bool InBounds(Vector2Int pos, BoundsInt bounds)
        {
            return pos.x >= bounds.xMin && pos.x < bounds.xMin + bounds.size.x
                && pos.y >= bounds.yMin && pos.y < bounds.yMin + bounds.size.y;
        }

        public void ClearBattleMap()
        {
        }

        public void reflashDrawMapAtLocation()
        {
        }
    }
}
