/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum GuardianPartsType
{
    Way1 = 0,
    Way2 = 1,
}
