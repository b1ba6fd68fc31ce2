namespace ILGame
{
    /// <summary>
    /// Answer of ReqTeamInviteDeal.
    /// </summary>
    public enum CommonAgree
    {
        AGREE = 1,
    }
}
