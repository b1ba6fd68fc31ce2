namespace ILGame
{
    /// <summary>
    /// Hot_BattleMgr.BattleType values; 46 is the soul PK battle (BattleKind.BK_SoulPK).
    /// </summary>
    public enum PrefBattleMode
    {
        HeavenBattle = 46,
    }
}
