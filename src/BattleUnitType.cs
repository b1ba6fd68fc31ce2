/// <summary>
/// Unit kinds that the battle code checks besides the server's fighter kinds (11 role, 13 monster,
/// 17 partner): a pet shown in a ride skin, and a teammate that the server plays while offline.
/// </summary>
public static class BattleUnitType
{
    public const int USER_ClassType_PLAYER_BATTLE_PETSKIN = 20;
    public const int USER_ClassType_PlayerOffline = 21;
}
