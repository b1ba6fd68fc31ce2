/*
 * Holds fixed tuning values as static readonly fields that callers read directly; nothing here
 * computes or changes them. Scalars are single ints, and the two-dimensional arrays hold rows of
 * equal width indexed as [row, column]. readonly only fixes each array reference, so the array
 * elements can still be written by any code that reaches them.
 */
using System.Numerics;
using QL;
using ILGame;

// @ConfigEditor:ClientConfigGenerator
namespace ILGame
{
	[HotFix(false, false)]
	public class ConfigMiscellaneousVO
	{
		public static readonly int OrdinaryPlay = 730095;
		public static readonly int BattleCD = 60;
		public static readonly int IntegralObtain = 10;
		public static readonly int VictoryRewardIntegral = 10;
		public static readonly int FailRewardIntegral = 10;
		public static readonly int RandomCampCopywriting = 730116;
		public static readonly int[,] RandomCampReward = new int[,]{{1020004, 100, 0}};
		public static readonly int PrepareTime = 600;
		public static readonly int[,] ParticipateReward = new int[,]{{400201, 100, 0}, {2110024, 5, 0}, {1010354, 1, 0}};
		public static readonly int ChiefNeedLevel = 840;
		public static readonly int ChiefNotLevelTips = 71362;
		public static readonly int ChiefInitialIntegral = 100;
		public static readonly int CampReplace = 40000;
		public static readonly int CampReplaceQT = 730125;
		public static readonly int[] FightExcludeAttr = new int[]{19, 1011, 1021, 1031, 1041, 1051, 1061, 1101, 5, 6, 7, 8};
		public static readonly int[] FightExcludeAttrEquipment = new int[]{1, 2, 3};
		public static readonly int AdmissionCooling = 600;
		public static readonly int WeeklyAdd = 50;
		public static readonly int CoolingAddTimes = 10;
		public static readonly int TipsWaitTime = 3;
		/// <summary>
		/// Five rows of three columns whose first column rises 0, 1, 2, 5, 10; for example
		/// WinningRange[3, 2] is 130.
		/// </summary>
		public static readonly int[,] WinningRange = new int[,]{{0, 99999, 99999}, {1, 60, 100}, {2, 50, 110}, {5, 20, 130}, {10, 0, 200}};
		/// <summary>
		/// Same first column as WinningRange; the rows for 2, 5 and 10 hold its second and third
		/// columns swapped, e.g. {2, 50, 110} there is {2, 110, 50} here, while the row for 1 is
		/// {1, 100, 100}.
		/// </summary>
		public static readonly int[,] LosingStreak = new int[,]{{0, 99999, 99999}, {1, 100, 100}, {2, 110, 50}, {5, 130, 20}, {10, 200, 0}};
		public static readonly int MatchingWaitingTime = 30;
		public static readonly int MatchingReadTime = 10;
	}
}
