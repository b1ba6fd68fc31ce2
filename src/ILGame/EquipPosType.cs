namespace ILGame
{
    /// <summary>
    /// CommonConfigEquipData.Type: 2 a pet equip slot.
    /// </summary>
    public enum EquipPosType
    {
        Pet = 2,
    }
}
