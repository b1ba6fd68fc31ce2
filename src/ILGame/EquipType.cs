namespace ILGame
{
    /// <summary>
    /// ConfigEquipVO.equipType: 0 attribute gear, 1 artifact, 2 mythology.
    /// </summary>
    public enum EquipType
    {
        Normal = 0,
        MagicWeapon = 1,
        Mythology = 2,
    }
}
