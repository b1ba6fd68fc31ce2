namespace GameStone
{
    /// <summary>
    /// How a synced move is applied to a character on the map: a plain move, a move with its
    /// facing, or a move sent by the server for another player.
    /// </summary>
    public enum SyncType
    {
        Normal = 0,
        SYNC_MOVE = 1,
        SYNC_MOVE_DIR = 2,
    }
}
