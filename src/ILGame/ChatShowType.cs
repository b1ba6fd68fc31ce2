namespace ILGame
{
    /// <summary>
    /// Side of a chat bubble.
    /// </summary>
    public enum ChatShowType
    {
        LEFT_VIEW = 0,
        RIGHT_VIEW = 1,
    }
}
