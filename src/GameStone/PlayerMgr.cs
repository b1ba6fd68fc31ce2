namespace GameStone
{
    /// <summary>
    /// The engine side of the player's character on the map.
    /// </summary>
    public class PlayerMgr
    {
    }
}
