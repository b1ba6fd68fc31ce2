/// <summary>
/// Battle index layout: a fighter's pet or mount stands MAX_BATTLE_ER places after it.
/// </summary>
public static class BattleProcessHelp
{
    public const int MAX_BATTLE_ER = 5;
}
