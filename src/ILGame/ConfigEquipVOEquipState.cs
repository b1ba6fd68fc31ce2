namespace ILGame
{
    /// <summary>
    /// BagItem.IsEquip: 1 is worn.
    /// </summary>
    public enum ConfigEquipVOEquipState
    {
        Yes = 1,
    }
}
