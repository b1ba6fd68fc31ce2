namespace GameStone
{
    /// <summary>
    /// ExtFunc command ids of the SDK side.
    /// </summary>
    public static class SDKCMD
    {
        public const int CMD_OPEN_INNERBOX = 60001;
    }
}
