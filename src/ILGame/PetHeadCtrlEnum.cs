namespace ILGame
{
    /// <summary>
    /// Pages of the showPetHeadCon controller.
    /// </summary>
    public enum PetHeadCtrlEnum
    {
        ShowIcon = 1,
    }
}
