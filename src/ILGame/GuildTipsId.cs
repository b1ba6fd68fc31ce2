namespace ILGame
{
    /// <summary>
    /// Help popup ids (numbers not known here; sequential).
    /// </summary>
    public enum GuildTipsId
    {
        FamilyBossTips = 1,
    }
}
