/// <summary>
/// The trade house's goods types, as the listings read them (AuctionItemInfo.Type): 1 an item, 2 a pet.
/// </summary>
public static class AuctionBaseType
{
    public const int TYPE_PET = 2;
}
