namespace ILGame
{
    /// <summary>
    /// Shop is 0, so a default value selects the Shop view.
    /// </summary>
    public enum AuctionViewType
    {
        Shop=0,//商店
        Sell=1,//寄售
        SellList=2,//寄售列表
        Collected=3,//收藏
        Stall=4,//摆摊
        // Tabs of AuctionNewWindow shown by the shop view, which lists them as SellList and Collected
        Record=SellList,
        Collect=Collected
    }

    public enum AuctionGoodsType
    {
        Equip = 1,
        Pet = 2,
        Item = 3,
    }

    /// <summary>
    /// The states run from 0 to 4 in lifecycle order, and None is placed after them at 5 rather
    /// than at 0.
    /// </summary>
    public enum AuctionStatus
    {
        Waitting = 0,
        AuctionBegin = 1,
        Auctioning = 2,
        AuctionResult = 3,
        AuctionEnd = 4,
        None = 5,
    }
}
