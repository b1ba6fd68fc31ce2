/// <summary>
/// 红点类型
/// </summary>
public class RedDotType
{    
    /// <summary>
    /// String ids write their position as a slash-separated path: Test_01 is Test/Test_01, two
    /// segments, while bag01 is a single segment.
    /// </summary>
    public const string Test = "Test";
    public const string Test_01 = "Test/Test_01";
    public const string Test_02 = "Test_01/Test_02";
    public const string bag01 = "bag01";

    /// <summary>
    /// Int ids are grouped by hundreds: the bare group name holds the round number (Bag 100, Famliy
    /// 200, Stall 300) and its entries take the following numbers, such as Bag01 to Bag03 at 101 to
    /// 103. Being const, every value is copied into the code that uses it at compile time, so a
    /// changed number takes effect only after all users are rebuilt.
    /// </summary>
    public const int Bag = 100;
    public const int Bag01 = 101;

    public const int Bag02 = 102;
    public const int Bag03 = 103;

    public const int Famliy = 200;

    public const int Famliy01 = 201;

    public const int Famliy02 = 202;
    /// <summary>
    /// Button entries continue the same count rather than opening a sub-range: Famliy02 is 202 and
    /// its button 203, so Famliy03 moves on to 204.
    /// </summary>
    public const int Famliy02Button1 = 203;

    public const int Famliy03 = 204;
    public const int Famliy03Button1 = 205;
    public const int Famliy03Button2 = 206;

    public const int Famliy04 = 207;
    public const int Famliy04Button1 = 208;

    public const int Stall = 300;

    public const int Stall01 = 301;

    /// <summary>
    /// Values in the activity group are not declared in numeric order, e.g. 427 to 429 come before
    /// 407, and 485 sits between 420 and 426, so check the whole 400 range before picking a new
    /// number; 403, 405 and 406 are not taken by any constant here.
    /// </summary>
    public const int Activity = 400;

    /// <summary>
    /// 资源找回
    /// </summary>
    public const int ActivityActivity01 = 401;

    /// <summary>
    /// 新手乐园
    /// </summary>
    public const int NewHandOdds = 402;
    //领取次数红点
    public const int Activity01Award01 = 427;
    public const int Activity01Award02 = 428;
    public const int Activity01Award03 = 429;
    //列表可领取
    public const int NewHandOddsAward04 = 407;

    /// <summary>
    /// 节日活动
    /// </summary>
    public const int Activity04 = 408;
    /// <summary>
    /// 会员商店
    /// </summary>
    public const int ActivityVIPShop = 409;

    /// <summary>
    /// 新手乐园七天登录
    /// </summary>
    public const int newHandOdds_SevenDay = 410;

    /// <summary>
    /// 活动7日登录登入推荐红点
    /// </summary>
    public const int newHandOdds_SevenDayNew = 432;

    /// <summary>
    /// 新手七天积分任务红点
    /// </summary>
    public const int newHandOdds_beginnerTask = 435;

    /// <summary>
    /// newHandOdds_beginnerTask1 takes 436, the number right after newHandOdds_beginnerTask's 435.
    /// </summary>
    public const int newHandOdds_beginnerTask1 = 436;
    /// <summary>
    /// 福利推荐
    /// </summary>
    public const int weal_Recommend = 411;

    /// <summary>
    /// 福长安七天登录
    /// </summary>
    #region 福长安七天登录红点
    public const int Activity01Award05 = 412;
    public const int Activity01Award06 = 413;
    public const int Activity01Award07 = 414;
    public const int Activity01Award08 = 415;
    public const int Activity01Award11 = 416;

    #endregion

    /// <summary>
    /// 龙字好礼.三通红点
    /// </summary>
    #region 福长安三通红点
    public const int Activity01Award09Reward = 417;
    public const int Activity01Award10 = 418;
    public const int Activity01Award09 = 419;
    #endregion

    /// <summary>
    /// 七日累计充值
    /// </summary>
    public const int Activity01Award12 = 420;

    /// <summary>
    /// 首充7日任务红点
    /// </summary>
    public const int Activity01Award19 = 485;

    /// <summary>
    /// 信物有礼
    /// </summary>
    public const int VipButtonActivity = 426;

    /// <summary>
    /// 新版节日活动
    /// </summary>
    public const int Activity06 = 430;
    public const int Activity06page1 = 431;
    
    // 限时特惠精彩活动红点
    public const int Activity01Award13 = 433;
    public const int Activity01Award14 = 434;

    public const int PerpetualActivities = 450;
    public const int PerpetualActivities01 = 451;
    public const int PerpetualActivities02 = 452;
    public const int PerpetualActivities03 = 453;

    /// <summary>
    /// 天降元宝红点
    /// </summary>
    public const int InitialMoney = 470;
    public const int InitialMoney01 = 471;
    public const int InitialMoney02 = 472;
    
    /// <summary>
    /// 每日签到
    /// </summary>
    public const int activity05 = 404;
    /// <summary>
    /// The daily sign-in pages are declared out of order but cover 421 to 425 without a gap, one
    /// number per page.
    /// </summary>
    public const int page02 = 422;
    public const int page03 = 423;
    public const int page05 = 425;
    public const int page04 = 424;
    public const int page01 = 421;

    /// <summary>
    /// 盛典福利
    /// </summary>
    public const int activity07 = 480;
    public const int activity07page1 = 481;
    public const int activity07page2 = 482;
    /// <summary>
    /// activity07page3 takes 486; 483 to 485 are held by activityJuneLottery, continuousRecharge
    /// and Activity01Award19.
    /// </summary>
    public const int activity07page3 = 486;
    public const int activityJuneLottery = 483;
    public const int continuousRecharge = 484;
    public const int Activity01Award015 = 487;
    public const int Activity01Award016 = 488;
    public const int Activity01Award017 = 489;
    public const int Activity01Award018 = 490;
    public const int Activity01Award019 = 491;
    public const int activity07page4 = 492;
    public const int activityJuneLotteryWorldBoss = 493;
    public const int activityJuneLotteryWorldBossLimit = 494;
    public const int activityJuneLotteryWorldBossLimit2 = 495;
    public const int activityJuneLotteryWorldBossLimit3 = 496;
    public const int activityLotteryCarnival = 497;
    /// <summary>
    /// Activity01Award25 takes 498, the highest number used in the 400 range; 499 is free.
    /// </summary>
    public const int Activity01Award25 = 498;

    /// <summary>
    /// 福利
    /// </summary>
    public const int Weal = 500;

    public const int Weal01 = 501;

    public const int Weal01Award01 = 502;
    public const int Weal01Award02 = 503;
    public const int Weal01Award02Award01 = 504;
    public const int Weal01Award03 = 505;
    /// <summary>
    /// After Weal01Award05 at 506 the group resumes at 511, so 507 to 510 are unused.
    /// </summary>
    public const int Weal01Award05 = 506;

    public const int Weal02Award01 = 511;
    /// <summary>
    /// 周卡
    /// </summary>
    public const int WeeklyCard = 512;

    public const int Weal01Award16 = 513;

    /// <summary>
    /// outOfPrintFirstRecharge is declared first but holds 519, after firstRecharge01 to
    /// firstRecharge05 at 514 to 518.
    /// </summary>
    public const int outOfPrintFirstRecharge = 519;
    public const int firstRecharge01 = 514;
    public const int firstRecharge02 = 515;
    public const int firstRecharge03 = 516;
    public const int firstRecharge04 = 517;
    public const int firstRecharge05 = 518;
    public const int Friend = 600;

    public const int Friend01 = 601;

    public const int Friend02 = 602;

    public const int Email = 700;

    public const int Email01 = 701;

    public const int Team = 800;

    public const int Team01 = 801;

    public const int Partner = 900;

    /// <summary>
    /// RoleFreePoint breaks the Role0N naming but follows the numbering at 1001.
    /// </summary>
    public const int Role = 1000;
    public const int RoleFreePoint = 1001;
    public const int Role02 = 1002;

    public const int Role03 = 1003;

    public const int Role03Skin = 1004;

    public const int Role03Aura = 1005;

    /// <summary>
    /// No group is declared at 1100; numbering goes from the role group straight to Pet at 1200.
    /// </summary>
    public const int Pet = 1200;

    public const int PetMMOver = 1201;

    public const int PetAtlas = 1202;

    public const int PetAtlasCollect = 1203;

    public const int PetAtlasCollect01 = 1204;

    public const int PetAtlasCollect02 = 1205;
	
	public const int PetAtlasCollect03 = 1206;

    public const int PetRide = 1207;
    
    public const int PetRideFetter = 1208;

    public const int PetRideStage = 1209;

    public const int Dungeon = 1300;

    public const int Dungeon01 = 1301;

    public const int Dungeon02 = 1302;

    public const int Dungeon03 = 1303;

    public const int Dungeon04 = 1304;

    public const int Dungeon05 = 1305;

    public const int Dungeon06 = 1306;

    public const int Dungeon07 = 1307;

    public const int Dungeon08 = 1308;

    public const int Plays = 1400;

    public const int Plays01 = 1401;

    public const int Plays01Plays01 = 1402;

    public const int plays02 = 1403;

    public const int Plays01plays04 = 1404;

    public const int plays03 = 1405;

    public const int plays04 = 1406;

    public const int plays05 = 1407;

    public const int Plays01Plays05 = 1408;

    /// <summary>
    /// Anniversary starts at 1501, and no constant here holds 1500.
    /// </summary>
    public const int Anniversary = 1501;

    /// <summary>
    /// 圈子界面的红点
    /// </summary>
    public const int collectors = 1600;
    public const int collectorsBtn1 = 1601;
    public const int collectorsBtn2 = 1602;
    public const int collectorsBtn3 = 1603;

    /// <summary>
    /// At 5001 this id lies outside the hundreds grouping of the other bag ids (100 to 103).
    /// </summary>
    public const int BagEquipRed = 5001; // 装备生成系统--背包装备红色点

    public const int carefullySelect = 1600;
    public const int carefullySelectWarMakes = 1601;
    public const int carefullySelectShop = 1602;

    /// <summary>
    /// LimitedTimeGiftNew pages 1 to 6 map to 1701 to 1706, page n being 1700 + n.
    /// </summary>
    public const int LimitedTimeGiftNew = 1700;
    public const int LimitedTimeGiftNew_Page1 = 1701;
    public const int LimitedTimeGiftNew_Page2 = 1702;
    public const int LimitedTimeGiftNew_Page3 = 1703;
    public const int LimitedTimeGiftNew_Page4 = 1704;
    public const int LimitedTimeGiftNew_Page5 = 1705;
    public const int LimitedTimeGiftNew_Page6 = 1706;
}
