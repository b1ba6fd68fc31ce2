namespace ILGame
{
    /// <summary>
    /// is_red_dot of the community reply.
    /// </summary>
    public enum CommunityIsRedDotType
    {
        isRed = 1,
    }
}
