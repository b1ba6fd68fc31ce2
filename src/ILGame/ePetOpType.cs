namespace ILGame
{
    /// <summary>
    /// Op of ReqPetOp for the pet storehouse (number not known here).
    /// </summary>
    public enum ePetOpType
    {
        HouseToBag = 5,
    }
}
