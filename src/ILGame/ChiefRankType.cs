namespace ILGame
{
    /// <summary>
    /// The values 18 to 20 are explicit, so they are not zero-based ranks.
    /// </summary>
    enum ChiefRankType
    {
        ChiefOne = 18,//勇者
        ChiefTwo = 19,//猛者
        ChiefThree = 20,//骁勇
    }
}
