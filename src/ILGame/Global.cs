namespace ILGame
{
    /// <summary>
    /// Shared constants: plain numbers by name, and the activity ids of fixed views.
    /// </summary>
    public static class Global
    {
        public const int Value_0 = 0;
        public const int Value_1 = 1;
        /// <summary>Levels in one transmigration.</summary>
        public const int LevelsPerTransmigration = 140;
        public const int FirstTransmigratedLevel = 141;

        public enum LimitActivityID
        {
            SignInWeek = (int)ActivityType.LimitRegister,
            ContinueLogin = (int)ActivityType.LimitRegisterTwo,
        }
    }
}
