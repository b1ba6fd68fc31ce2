namespace ILGame
{
    /// <summary>
    /// Family boss state in the scene role data.
    /// </summary>
    public enum FamilyBossState
    {
        准备中 = 1,
        战斗中 = 2,
    }
}
