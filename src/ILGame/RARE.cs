namespace ILGame
{
    /// <summary>
    /// A pet's rank; ranks 1 to 3 carry the aura effects PetAura[0] to PetAura[2].
    /// </summary>
    public enum RARE
    {
        COMMOM = 0,
        SPECIAL = 1,
        EPIC = 2,
        LEGEND = 3,
    }
}
