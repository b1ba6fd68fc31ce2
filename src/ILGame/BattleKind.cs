namespace ILGame
{
    /// <summary>
    /// Fighter kinds as the server sends them (11 role, 13 monster, 14 ride robot) and the soul PK
    /// battle type 46. Monster2 and NoControlPetLonGu have no number in any table or message; they
    /// take free numbers.
    /// </summary>
    public enum BattleKind
    {
        Role = 11,
        Monster = 13,
        RideRobot = 14,
        Monster2 = 15,
        NoControlPetLonGu = 16,
        BK_SoulPK = 46,
    }
}
