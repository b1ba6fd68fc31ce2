namespace ILGame
{
    /// <summary>
    /// fightType of PetModel.returnPetFightingNew: 0 the current combat power.
    /// </summary>
    public enum AttriPerformEnumOp
    {
        Current = 0,
    }
}
