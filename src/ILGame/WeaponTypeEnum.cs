namespace ILGame
{
    /// <summary>
    /// Weapon kind of a team member (the number of its equip sign icon, equip_sigin_N).
    /// </summary>
    public enum WeaponTypeEnum
    {
    }
}
