namespace ILGame
{
    /// <summary>
    /// Bind states above 0 (unbound): Bind is ConfigSelectGift.isBinding's 1, as the server gives bound items; no table or
    /// message numbers bindKeep, placed next.
    /// </summary>
    public enum EmBindType
    {
        Bind = 1,
        bindKeep = 2,
    }
}
