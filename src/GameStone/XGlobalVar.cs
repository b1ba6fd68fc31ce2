namespace GameStone
{
    /// <summary>
    /// Screen values kept by the start.
    /// </summary>
    public static class XGlobalVar
    {
        /// <summary>
        /// Tallest render height; taller device screens are scaled down to it.
        /// </summary>
        public const int MAX_HEIGHT = 720;

        public static int OriginalScreenWidth;
        public static int OriginalScreenHeight;
    }
}
