namespace ILGame
{
    /// <summary>
    /// Social reward types sent with ReqGetSocialReward from the SDK callbacks. Numbered in the order
    /// the code first names the values; no table or message gives the numbers.
    /// </summary>
    public enum GetGamePlatformType
    {
        FACEBOOKREWARD = 0,
    }
}
