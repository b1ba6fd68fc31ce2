namespace GameStone
{
    /// <summary>
    /// A character's position sync: whether it follows positions sent by the server, and how far
    /// it has walked along its path.
    /// </summary>
    public class SyncModule
    {
        public bool isSyncPos;
        public float moveDistance;
    }
}
