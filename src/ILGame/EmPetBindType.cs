namespace ILGame
{
    /// <summary>
    /// A pet's bind state; only the permanent bind is checked.
    /// </summary>
    public enum EmPetBindType
    {
        BindForever = 1,
    }
}
