namespace ILGame
{
    /// <summary>
    /// CHAT_WINDOW_STATUS values: 1 open (as ChatSystemWindow sends), 0 closed.
    /// </summary>
    public enum ExpandActionState
    {
        CLOSE = 0,
    }
}
