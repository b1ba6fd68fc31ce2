namespace ILGame
{
    /// <summary>
    /// Values of an item's Bind field, read from the screens: 0 and 3 may go on a stall, 1 and 2 may
    /// not, 4 cannot be unbound, and 0 and 4 count as unbound for the smithing warnings.
    /// </summary>
    public static class BinTradeModel
    {
        public const int NotBindNotTrade = 0;
        public const int HaveBindAndCanTrade = 1;
        public const int NotBindButLimitTrade = 3;
        public const int TradeLeftCountIsZero = 4;
    }
}
