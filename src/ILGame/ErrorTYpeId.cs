namespace ILGame
{
    /// <summary>
    /// Error tip ids (numbers not known here; sequential).
    /// </summary>
    public enum ErrorTYpeId
    {
        PositionWrongTips = 1,
    }
}
