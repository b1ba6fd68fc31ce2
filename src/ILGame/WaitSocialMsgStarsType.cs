namespace ILGame
{
    /// <summary>
    /// Star count chosen in the rating window.
    /// </summary>
    public enum WaitSocialMsgStarsType
    {
        high = 5,
    }
}
