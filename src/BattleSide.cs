/// <summary>
/// The two battle sides: indices below 20 are side 1.
/// </summary>
public enum BattleSide
{
    Player = 1,
    Monster = 2,
}
