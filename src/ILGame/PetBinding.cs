namespace ILGame
{
    /// <summary>
    /// PetData.Binding values: 0 unbound.
    /// </summary>
    public enum PetBinding
    {
        NoBind = 0,
    }
}
