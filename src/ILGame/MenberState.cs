namespace ILGame
{
    /// <summary>
    /// Page of a team member item's m_ctrl_type.
    /// </summary>
    public enum MenberState
    {
        Normal = 0,
        Leader = 1,
        Cover = 2,
    }
}
