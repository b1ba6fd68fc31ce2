namespace GameStone
{
    /// <summary>
    /// Ids that the SDK hands over at start.
    /// </summary>
    public class SDKInitData
    {
        public string channel_package_id;
        public string game_id;
        public string packageName;
        public string platform;
    }
}
