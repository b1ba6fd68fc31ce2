/// <summary>
/// Numbered in the order the code first names the values; no table or message gives the numbers.
/// </summary>
public enum SysNotifyEnum
{
    Partner = 0,
    Task = 1,
    Activity = 2,
    TimerActivity = 3,
    Friend = 4,
    CommonPack = 5,
    SysMail = 6,
    Family = 7,
    AllServerWelfareActivities = 8,
    WarMakesActivity = 9,
    PetSys = 10,
    NewHandOdds = 11,
    WeeklyCardButton = 12,
    ActivityDiscountActivity = 13,
    LuckLottery = 14,
    AnniversaryReward = 15,
    JuneReward = 16,
    OutOfPrintFirstRechargeButton = 17,
    NewLimitedTimeGift = 18,
    Collectors = 19,
    Compound = 20,
    WelfareActivities = 21,
    NewbieWelareActivities = 22,
}
