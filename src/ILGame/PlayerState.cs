namespace ILGame
{
    /// <summary>
    /// Page of a team member item's m_ctrl_teamState.
    /// </summary>
    public enum PlayerState
    {
        Free = 0,
        Following = 1,
        Offline = 2,
    }
}
