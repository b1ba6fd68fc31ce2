/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public static class StallGoodType
{
    public const int Pet = 1;
    public const int Item = 2;
    public const int Equip = 3;
}
