/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public static class EMainTipsType
{
    public const int DecorateSkin = 1;
    public const int DecorateAura = 2;
}
