/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public static class AuctionBaseType
{
    public const int TYPE_PET = 1;
}
