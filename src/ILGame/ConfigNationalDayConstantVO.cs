using System.Numerics;
using QL;

// @ConfigEditor:ClientConfigGenerator
namespace ILGame
{
	/// <summary>
	/// Fixed event constants with no byte reading. The date strings use 14 digits in yyyyMMddHHmmss
	/// form, and changing any value needs a rebuild.
	/// </summary>
	[HotFix(false, false)]
	public class ConfigNationalDayConstantVO
	{
		/// <summary>
		/// 打开全部盒子消耗
		/// </summary>
		public static readonly int[] BoxesCost1 = new int[]{660354, 1};
		/// <summary>
		/// 充值限制
		/// </summary>
		public static readonly int[,] PayLimit = new int[,]{{4999, 2}};
		/// <summary>
		/// 可开盒子数量
		/// </summary>
		public static readonly int NationalDayBoxesCount = 10;
		/// <summary>
		/// 国庆商店单个奖池的随机次数
		/// </summary>
		public static readonly int[,] NationalDayShopOnePool = new int[,]{{999999999, 2}};
		/// <summary>
		/// 国庆商店全奖池的随机次数
		/// </summary>
		public static readonly int[,] NationalDayShopAllPoolTimes = new int[,]{{999999999, 2}};
		/// <summary>
		/// 马年头上气球转盘等级要求
		/// </summary>
		public static readonly int[,] NationalDayShopMaNianLevel = new int[,]{{0, 100}};
		/// <summary>
		/// 马年头上气球转盘次数
		/// </summary>
		public static readonly int NationalDayShopMaNianRewardTimes = 5;
		/// <summary>
		/// 马年头上气球转盘消耗活跃度
		/// </summary>
		public static readonly int NationalDayShopMaNianLiveTimes = 1100;
		/// <summary>
		/// 国庆转盘消耗
		/// </summary>
		public static readonly int[,] NationalDayMaNianConsume = new int[,]{{660344, 2}};
		/// <summary>
		/// 国庆转盘参与赠
		/// </summary>
		public static readonly int[,] NationalDayShopMaNianGiveItem = new int[,]{{660354, 10}};
		/// <summary>
		/// 气球赠送时 可以赠送的上限
		/// </summary>
		public static readonly int NationalDayShopBalloonInterval = 1000;
		/// <summary>
		/// 问卷链接
		/// </summary>
		public static readonly string QuestionChoice = "ConfigQuestionGuoqing";
		/// <summary>
		/// 问卷参与时间排期表
		/// </summary>
		public static readonly int QuestionChoiceTime = 741011;
		/// <summary>
		/// 开服盒子刷新
		/// </summary>
		public static readonly int[,] BoxesRefresh = new int[,]{{1, 1, 10}, {1, 2, 10}, {1, 3, 10}};
		/// <summary>
		/// 首次天马报名开始时间， 开服时1970可以报名
		/// </summary>
		public static readonly string FristMilitaryTimeBegin = "20250930000000";
		/// <summary>
		/// 前多久开服可以报名
		/// </summary>
		public static readonly int FristMilitaryTimePeriod = 180;
		/// <summary>
		/// 首次天马报名结束时间
		/// </summary>
		public static readonly string FristMilitaryTimeOver = "20251001100000";
		/// <summary>
		/// 如果开服时间小于等于报名结束就给他报名时间往后推
		/// </summary>
		public static readonly string FristMilitaryTimeBeginNear = "20251001103000";
		/// <summary>
		/// 首次天马巡游时间
		/// </summary>
		public static readonly string FristMilitaryParadeTime = "20251001100000";
		/// <summary>
		/// 天马一跑结束时间(秒)
		/// </summary>
		public static readonly int MilitaryParadeRunHorsePeriod = 5;
		/// <summary>
		/// 天马巡游倒计时(秒)
		/// </summary>
		public static readonly int ParadeTimeCountdown = 3600;
		/// <summary>
		/// 开场白打API的npcid
		/// </summary>
		public static readonly int ParadeTimeNpc = 200551;
		/// <summary>
		/// 没有天马队伍的时候CD
		/// </summary>
		public static readonly int FristMilitaryParadeCD = 600;
		/// <summary>
		/// 天马巡游对接充值平台物品参数（充值金额，次数，物品id）
		/// </summary>
		public static readonly int[,] ReleaseBalloonsRewards = new int[,]{{2000, 1, 5020024}, {7500, 2, 5020024}};
		/// <summary>
		/// 国庆气球
		/// </summary>
		public static readonly int Balloon = 660344;
		/// <summary>
		/// 活动问答道具奖励
		/// </summary>
		public static readonly int[,] GuoqingQuestionList1 = new int[,]{{400201, 50}};
		/// <summary>
		/// Each question list grows by one item row: List1 has 1 row, List2 has 2 and List3 has 3.
		/// </summary>
		public static readonly int[,] GuoqingQuestionList2 = new int[,]{{400201, 50}, {660344, 3}};
		public static readonly int[,] GuoqingQuestionList3 = new int[,]{{400201, 50}, {660344, 3}, {660354, 1}};
		public static readonly int[,] GuoqingEachQuestionList = new int[,]{{400101, 5000}};
		/// <summary>
		/// 国庆活动每天可以回答的题目
		/// </summary>
		public static readonly int GuoqingDayQuestionNum = 15;
		/// <summary>
		/// Four ids with no comment in the source; use them as given.
		/// </summary>
		public static readonly int[] BaseHorse = new int[]{9012, 9022, 9032, 9042};
		/// <summary>
		/// 随机弹幕文字内容
		/// </summary>
		public static readonly int[] BulletChat = new int[]{795001, 795002, 795003, 795004, 795005, 795006, 795007, 795008, 795010, 795011};
		/// <summary>
		/// 队形变换间隔
		/// </summary>
		public static readonly int FormationCreationInterval = 30000;
		/// <summary>
		/// 国庆开启通告
		/// </summary>
		public static readonly int NationalDayBegin = 796001;
		/// <summary>
		/// 国庆结束通告
		/// </summary>
		public static readonly int NationalDayOver = 796002;
		/// <summary>
		/// 气球生成倍率
		/// </summary>
		public static readonly int[,] CreateBalloon = new int[,]{{25, 50, 9}, {30, 50, 9}, {40, 50, 9}, {50, 50, 9}};
		/// <summary>
		/// 弹幕文字显示
		/// </summary>
		public static readonly int[,] CreateBulletChat = new int[,]{{30, 50}, {40, 50}, {50, 50}};
		/// <summary>
		/// 队伍最大天马数
		/// </summary>
		public static readonly int BotMax = 25;
		/// <summary>
		/// 每次一批天马数
		/// </summary>
		public static readonly int EachTakeBot = 5;
		/// <summary>
		/// 开启回放时间点
		/// </summary>
		public static readonly string StartReplayTime = "20251001120000";
	}
}
