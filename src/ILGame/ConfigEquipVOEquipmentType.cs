namespace ILGame
{
    /// <summary>
    /// ConfigEquipVO.equipType as the item tips read it (same numbers as EquipType).
    /// </summary>
    public enum ConfigEquipVOEquipmentType
    {
        Artifact = 1,
        Treasure = 2,
    }
}
