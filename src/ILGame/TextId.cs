namespace ILGame
{
    /// <summary>
    /// Language ids (numbers not known here; sequential).
    /// </summary>
    public enum TextId
    {
        CommContent = 1,
    }
}
