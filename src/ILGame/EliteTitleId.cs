namespace ILGame
{
    /// <summary>
    /// Language ids of the elite monster ranking texts (numbers not known here; sequential).
    /// </summary>
    public enum EliteTitleId
    {
        NoParticipation = 1,
        NoOneWin = 2,
        UnAchievement = 3,
    }
}
