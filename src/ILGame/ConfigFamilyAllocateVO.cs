/*
 * Holds family auction and allocation settings as static readonly values and reads nothing from a
 * stream. Most two-dimensional tables are rows of pairs. The large ids across the talk fields run
 * in one ascending sequence, from 830120 in WaitingAuction up to 830148 in AuctionEnd2, with one
 * id per field or row. readonly covers only the references, so array elements remain writable.
 */
namespace ILGame
{
    public class ConfigFamilyAllocateVO
    {//家族拍卖表
        public static readonly int BiddingCountdown = 600;
        /// <summary>
        /// Rows are ordered by rising column 0, from 0 up to 99999, while column 1 falls from 25 to
        /// 5; keep that order when adding rows.
        /// </summary>
        public static readonly int[,] AuctionCountdown = {
            { 0, 25},
            { 30, 20},
            { 50, 15},
            { 70, 10},
            { 90, 6},
            { 99999, 5}
        };
        /// <summary>
        /// Five rows pair ids 830120 to 830124 with second values 80, 20, 20, 20 and 20, which sum
        /// to 160.
        /// </summary>
        public static readonly int[,] WaitingAuction = {
            { 830120, 80},
            { 830121,20},
            { 830122,20},
            { 830123,20},
            {830124 ,20}
        };
        public static readonly int WaitingAuctionTalkTime = 10000;//等待拍卖说话时间
        /// <summary>
        /// Column 1 numbers the three ids 1, 2 and 3 in order.
        /// </summary>
        public static readonly int[,] AuctionBegin = {
            { 830125, 1},
            { 830126, 2},
            {830127, 3}
        };
        public static readonly int AuctionDropBeginTalkTime = 5000;//拍卖掉落后开始说话时间
        public static readonly int AuctionItemShow = 830128;//拍卖物品展示说话
        public static readonly int AuctionItemShowTime = 3000;//拍卖物品展示时间
        public static readonly int[,] AuctionItemPrice = {
            { 830129, 20},
            { 830130, 20},
            {830131, 20}
        };
        public static readonly int AuctionItemPriceTalkTime = 10000;//拍卖价格说话时间
        public static readonly int[,] AuctionItemNoBids = { { 830132, 20 }, { 830133, 20 } };//拍卖没人出价
        public static readonly int AuctionCountdown4 = 830134;//拍卖倒计时4
        public static readonly int AuctionCountdown3 = 830135;//拍卖倒计时3
        public static readonly int AuctionCountdown2 = 830136;//拍卖倒计时2
        public static readonly int AuctionCountdown1 = 830137;//拍卖倒计时1
        public static readonly int AuctionCountdownTalkTime = 1000;//拍卖倒计时说话时间
        public static readonly int AuctionFailure = 830138;//拍卖失败
        public static readonly int AuctionFailureTalkTime = 5000;//拍卖失败说话
        public static readonly int AuctionSuccess = 830139;//拍卖成功
        public static readonly int AuctionSuccessTalkTime = 5000;//拍卖成功说话

        public static readonly int AuctionItemExitTime = 3000;//拍卖退出时间
        /// <summary>
        /// AuctionEnd and AuctionEnd2 both number four ids 1 to 4 in column 1; AuctionEnd2 starts
        /// at 830145.
        /// </summary>
        public static readonly int[,] AuctionEnd = { { 830140, 1 }, { 830141, 2 }, { 830142, 3 }, { 830143, 4 } };//大结局
        public static readonly int AuctionEndTalkTime = 5000;//大结局说话时间
        public static readonly int[,] AuctionEnd2 = { { 830145, 1 }, { 830146, 2 }, { 830147, 3 }, { 830148, 4 } };//大结局无人购买
        public static readonly int AuctionEndTalkTime2 = 5000;//大结局说话时间无人购买
        public static readonly int MaxRound = 20;
        public static readonly int SummonBossItem = 660244;//召唤boss物品id

        /// <summary>
        /// hp1, atk1, def1 and spe1 each have four rows keyed 1 to 4, and every value is 0.
        /// </summary>
        public static readonly int[,] hp1 = {
                { 1, 0},
                { 2, 0},
                { 3, 0},
                { 4 , 0}
            };
        public static readonly int[,] atk1 = {
                { 1, 0},
                { 2, 0},
                { 3, 0},
                { 4 , 0}
            };
        public static readonly int[,] def1 = {
                { 1, 0},
                { 2, 0},
                { 3, 0},
                { 4 , 0}
            };
        public static readonly int[,] spe1 = {
                { 1, 0},
                { 2, 0},
                { 3, 0},
                { 4 , 0}
            };
        /// <summary>
        /// hp2, atk2, def2 and spe2 each have ten rows keyed 1 to 10, matching MaxLevel. hp2, atk2
        /// and spe2 start at 0 for key 1 and rise with each key; for example, hp2 gives 1600 at key
        /// 2 and 47000 at key 10. def2 is 0 throughout.
        /// </summary>
        public static readonly int[,] hp2 = {
                { 1, 0},
                { 2, 1600},
                { 3, 3300},
                { 4 , 5000},
                { 5, 6600},
                { 6, 9900},
                { 7, 15000},
                { 8, 23400},
                { 9, 36700},
                { 10, 47000}
            };
        public static readonly int[,] atk2 = {
                { 1, 0},
                { 2, 200},
                { 3, 400},
                { 4 , 600},
                { 5, 800},
                { 6, 1000},
                { 7, 1250},
                { 8, 1500},
                { 9, 1700},
                { 10, 1950}
            };
        public static readonly int[,] def2 = {
                { 1, 0},
                { 2, 0},
                { 3, 0},
                { 4 , 0},
                { 5, 0},
                { 6, 0},
                { 7, 0},
                { 8, 0},
                { 9, 0},
                { 10,0}
            };
        public static readonly int[,] spe2 = {
                { 1, 0},
                { 2, 400},
                { 3, 800},
                { 4 , 1250},
                { 5, 1700},
                { 6, 2100},
                { 7, 2650},
                { 8, 3100},
                { 9, 3600},
                { 10, 4200}
            };

        public static readonly int MaxLevel = 10;
        public static readonly int AllocationCountdown = 180;
        public static readonly int ItemCountdown = 172800;
        public static readonly int[] DrugStatistics = new int[] { 129144, 128084, 15314, 15044, 15054, 15064, 15074, 24004 };
        public static readonly int[] ControlStatistics = new int[] { 102, 103, 104, 106 };
        /// <summary>
        /// DropMaxItem is a 1 by 1 array whose only element is 0, and FilterItem likewise holds a
        /// single 0.
        /// </summary>
        public static readonly int[,] DropMaxItem = new int[1, 1];
        public static readonly int Attacklimit = 2;
        public static readonly int ActiveUsersNumber = 15;
        public static readonly int[] FilterItem = new int[1] { 0 };
        public static readonly int CountdownToEnd = 120;
        public static readonly int SeverPremiumEquipWeeklyLimit = 1;
        public static readonly int PremiumEquipRequireQualifiedPlayerCount = 15;
        public static readonly int OpenAuctionPermissionCountdown = 85800;
    }
}
