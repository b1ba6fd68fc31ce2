namespace ILGame
{
    /// <summary>
    /// Network kind reported to the SDK: 0 none, 1 2G/3G/4G, 2 wifi.
    /// </summary>
    public enum NetworkReachabilityType
    {
        NONE = 0,
        CELLULAR = 1,
        WIFI = 2,
    }
}
