namespace ILGame
{
    /// <summary>
    /// Tip ids of ConfigTipMgr (numbers not known here; sequential).
    /// </summary>
    public enum TipsName
    {
        LimitGift_Time = 1,
    }
}
