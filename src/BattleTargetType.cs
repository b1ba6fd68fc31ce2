/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum BattleTargetType
{
    EnemyAll = 0,
    FriendSingle = 1,
    EnemySingle = 2,
}
