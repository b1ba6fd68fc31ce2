namespace ILGame
{
    /// <summary>
    /// PetData.Status as the battle pet panel reads it: idle pets can be called, the battle pet rests.
    /// </summary>
    public static class PetState
    {
        public const int STATUE_CALL = 0;
        public const int STATUE_REST = 1;
    }
}
