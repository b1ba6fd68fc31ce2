/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum RedDotTypeEnum
{
    SECRECT_GUARANTEE_1 = 0,
    SECRECT_GUARANTEE_2 = 1,
}
