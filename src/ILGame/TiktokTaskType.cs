namespace ILGame
{
    /// <summary>
    /// Douyin side tasks rewarded by ReqTikTokReward.
    /// </summary>
    public enum TiktokTaskType
    {
        DOUYIN_OPEN_ADD_DESKTOP = 1,
        DOUYIN_OPEN_SIDERBAR = 2,
    }
}
