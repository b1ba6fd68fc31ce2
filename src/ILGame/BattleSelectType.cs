namespace ILGame
{
    /// <summary>
    /// How a battle command picks its targets; the numbers follow Hot_SelectTargetType.
    /// </summary>
    public enum BattleSelectType
    {
        Single = 1,
        Figure = 2,
        Pet = 3,
        Row = 4,
        Side = 5,
        Back = 6,
        Whole = 10,
    }
}
