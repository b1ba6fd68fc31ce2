namespace ILGame
{
    /// <summary>
    /// Which side a battle command may target; the numbers follow Hot_SelectFilter.
    /// </summary>
    public enum BattleCommand
    {
        Self = 1,
        Partner = 2,
        Enemy = 3,
        Game = 4,
        All = 10,
    }
}
