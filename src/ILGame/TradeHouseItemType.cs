namespace ILGame
{
    /// <summary>
    /// AuctionItemInfo.Type values (as AuctionGoodsType).
    /// </summary>
    public static class TradeHouseItemType
    {
        public const int Pet = 2;
    }
}
