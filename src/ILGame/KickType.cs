namespace ILGame
{
    /// <summary>
    /// is_kick of the SDK heartbeat reply.
    /// </summary>
    public enum KickType
    {
        OFFLINE = 1,
    }
}
