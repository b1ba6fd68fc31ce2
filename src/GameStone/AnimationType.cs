namespace GameStone
{
    /// <summary>
    /// A character's action; callers pass the action numbers of their models.
    /// </summary>
    public enum AnimationType
    {
    }
}
