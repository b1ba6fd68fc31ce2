/*
 * Static lookup tables. Each row holds two ints, and the first column counts up from 1 in the
 * first two tables and from 3 in the third.
 */
namespace ILGame
{
	//游戏视频规则
	public class ConfigVideoRuleVO
	{
        public static readonly int[,]  BrawlPKVideoNum = {{ 1,3 },{ 2,2 },{ 3,1 },{ 4,1 },{ 5,1 },{ 6,1 }};
 
        public static readonly int[,]  GoldCupPointVideoNum = {{ 1,3 },{ 2,2 },{ 3,1 },{ 4,1 },{ 5,1 },{ 6,1 }};
 
        //金杯赛淘汰赛:第三场轮空方:1,第二场胜者:1,pk产生冠军:2,第三场败者:2,第三场胜者:2
        public static readonly int[,]  GoldCupCompetitionKnockoutVideo = {{ 3,1 },{ 4,1 },{ 5,2 },{ 6,2 },{ 7,2 }};
    }
}
