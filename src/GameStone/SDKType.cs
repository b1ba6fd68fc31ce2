namespace GameStone
{
    /// <summary>
    /// The SDK a build is made with; FAKE is the desktop build without any SDK.
    /// </summary>
    public enum SDKType
    {
        FAKE = 0,
        STANDALONE = 1,
        INHOUSE = 2,
        IENGINE = 3,
        DALLADEX = 4,
        UnionSDK = 5,
    }
}
