/*
 * Holds fixed pet rune tables as static arrays rather than reading a stream, plus one lookup over
 * EachAttribute. The first column of OtherAttributes, ResistanceAttribute, ElfAttribute and
 * ElementAttribute is 1, 2, 3 and 4 in turn, the same keys used in EachAttribute and
 * AttributeLanguage.
 */
using UnityEngine;

namespace ILGame
{
	public class ConfigPetRunesVO : ConfigVOBase
	{
		public static readonly int[] InlaysNum= new int[]{10};//宠物符文属性[栏位数量]
		/// <summary>
		/// static readonly only fixes the array reference; code can still overwrite elements, and
		/// every user of the table would see the change.
		/// </summary>
		public static readonly int[,] EachAttribute= new int[,]{{1,0,2},//血属性初始栏位数量，可开启数量，栏位消耗项目
																{2,0,4},//魂属性初始栏位数量，可开启数量，栏位消耗项目
																{3,0,2},//法属性初始栏位数量，可开启数量，栏位消耗项目
																{4,0,2}};//源属性初始栏位数量，可开启数量，栏位消耗项目
		public static readonly int[] HitGuaranteeNum= new int[]{5};//重击保底固定值
		public static readonly int[] HitProbability= new int[]{33};//重击概率
		public static readonly int[,] StrikeExtra= new int[,]{{100,100}};//重击加成基础属性
		public static readonly int[,] OtherAttributes= new int[,]{{1,201,2},//重击
																{1,202,2},//闪避
																{1,205,2},//命中
																{1,207,2},//抗暴
																{1,209,2},//防御
																{1,211,2},//速度
																{1,1090,2}};//魔抗
		public static readonly int[,] ResistanceAttribute= new int[,]{{2,1011,2},//血抗性
																  {2,1021,2},//气抗性
																  {2,1031,2},//神抗性
																  {2,1041,2},//魔抗性
																  {2,1051,2},//法抗性
																  {2,1061,2}};//毒抗性
		public static readonly int[,] ElfAttribute= new int[,]{{3,1010,2},//雷禁性
															   {3,1030,2},//冰禁性
															   {3,1040,2},//光禁性
															   {3,1050,2},//暗禁性
															   {3,1060,2},//毒禁性
															   {3,1020,2}};//火禁性
		public static readonly int[,] ElementAttribute= new int[,]{{4,221,2},//雷元素
																{4,222,2},//水元素
																{4,223,2},//光元素
																{4,224,2},//毒元素
																{4,233,2},//火元素
																{4,234,2},//风元素
																{4,235,2},//地元素
																{4,236,2}};//云元素
		public static readonly int[,] AttributeLanguage= new int[,]{{1,53001},{2,53002},{3,53003},{4,53004}};//宠物符文属性[属性编号][配置文件编号]
		public static readonly int[,] CostItem= new int[,]{{6710004,1}};

		void parseExt()
		{
		}

		/// <summary>
		/// Scans EachAttribute rows for column 0 equal to type and returns column 2 of the first
		/// match, or 0 if none; for example type 2 gives 4, type 3 gives 2 and type 5 gives 0.
		/// </summary>
		public static int getRuneMaxByType(int type)
		{
			int ret = 0;
			for (int i=0; i<EachAttribute.GetLength(0); ++i)
			{
				if (EachAttribute[i, 0] == type)
				{
					ret = EachAttribute[i, 2];
					break;
				}
			}
			return ret;
		}
	}
}
