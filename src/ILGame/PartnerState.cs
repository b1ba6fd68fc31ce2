namespace ILGame
{
    /// <summary>
    /// A partner's status as the server sends it: locked, resting or in the battle team.
    /// </summary>
    public enum PartnerState
    {
        NoUnlock = 0,
        Rest = 1,
        GoBattle = 2,
    }
}
