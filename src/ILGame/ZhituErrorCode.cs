namespace ILGame
{
    /// <summary>
    /// Result code of the voice sdk callbacks.
    /// </summary>
    public enum ZhituErrorCode
    {
        SUCCESS = 0,
    }
}
