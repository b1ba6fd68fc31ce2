/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum WorldMapPageType
{
    VillageType = 0,
    LargerMapType = 1,
    WorldMap = 2,
    MonsterMap = 3,
    EquipMap = 4,
}
