namespace ILGame
{
    /// <summary>
    /// State of a recommend reward: 0 not claimable, 1 claimable, 2 claimed.
    /// </summary>
    public enum RecommendRewardState
    {
        CanNotGetAndNeverGet = 0,
        CanGet = 1,
        CanNotGetAndHaveGet = 2,
    }
}
