namespace ILGame
{
    /// <summary>
    /// PetData.Status: 0 idle, 1 the battle pet, 2 riding.
    /// </summary>
    public enum PetStatus
    {
        Use = 1,
        Ride = 2,
    }
}
