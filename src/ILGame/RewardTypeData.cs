namespace ILGame
{
    /// <summary>
    /// Mode of RewardTipsWindow (data[1]): 1 shows the item with name, description and count.
    /// </summary>
    public enum RewardTypeData
    {
        mecha = 1,
    }
}
