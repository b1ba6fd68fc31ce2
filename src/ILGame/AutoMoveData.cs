/*
 * A value type that holds one target: a map id with x and y coordinates.
 */
namespace ILGame
{
    public struct AutoMoveData
    {
        public int MapId;
        public int x;
        public int y;

        public AutoMoveData(int mapId, int x, int y)
        {
            MapId = mapId;
            this.x = x;
            this.y = y;
        }
    }
}
