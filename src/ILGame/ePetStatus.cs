namespace ILGame
{
    /// <summary>
    /// PetData.Status: 0 idle.
    /// </summary>
    public enum ePetStatus
    {
        Leisure = 0,
    }
}
