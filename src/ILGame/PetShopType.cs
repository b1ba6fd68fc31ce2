namespace ILGame
{
    /// <summary>
    /// Shop ids for ReqShopItemList; the novice pet shop replies as the mystery merchant shop (ShopType.MysteryMerchant).
    /// </summary>
    public enum PetShopType
    {
        NoviceShopType = 18,
    }
}
