namespace GameStone
{
    /// <summary>
    /// The engine's sound player; no sound is played here.
    /// </summary>
    public static class AudioManager
    {
        /// <summary>
        /// Plays sound effect id once.
        /// </summary>
        public static void PlaySE(int id)
        {
        }
    }
}
