namespace ILGame
{
    /// <summary>
    /// Op of ReqPetOp / ReqLockOrUnLock.
    /// </summary>
    public enum PetOpType
    {
        Locked = 1,
        UnLock = 2,
        AddLoyalty = 7,
        View = 4,
    }
}
