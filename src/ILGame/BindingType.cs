namespace ILGame
{
    /// <summary>
    /// PetData.Binding values.
    /// </summary>
    public enum BindingType
    {
        NotTradable = 3,
    }
}
