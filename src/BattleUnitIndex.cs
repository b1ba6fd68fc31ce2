/// <summary>
/// Battle index of the player's own role, the first place of side 1.
/// </summary>
public enum BattleUnitIndex
{
    PlayerRole = 10,
}
