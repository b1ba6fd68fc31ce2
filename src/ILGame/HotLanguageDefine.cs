namespace ILGame
{
    /// <summary>
    /// Language ids (numbers not known here; sequential).
    /// </summary>
    public enum HotLanguageDefine
    {
        TEAM_FOLLOW_ERROR = 1,
    }
}
