/// <summary>
/// The element of a battle unit; the number is the attr_icon_N that the HUD shows.
/// </summary>
public enum PropertyType
{
    None = 0,
    Earth = 1,
    Water = 2,
    Wind = 3,
    Fire = 4,
}
