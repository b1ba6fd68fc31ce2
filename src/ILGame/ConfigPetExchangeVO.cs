/*
 * Holds one pet exchange row: four ints, a nested list of exchange outputs, then three ints, read
 * by readFromBytes in that order.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetExchangeVO : ConfigVOBase
	{
		public int id;// 1 唯一编号
		public int classType;// 2 类型编号
		public int Type1;// 3 档数
		public int RequireLowest;// 4 档数依赖阶
		public List<List<int>> GainArticleWeight1;// 5 兑换出的物品
		public int RequireMiddle;// 6阶段依赖阶
		public int RequireValue;// 7 阶段转化所需要的物品
		public int isShow;// 8 是否显示道具

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32(); // 1 唯一编号
			classType = br.ReadInt32(); // 2 类型编号
			Type1 = br.ReadInt32(); // 3 档数
			RequireLowest = br.ReadInt32(); // 4 档数依赖阶
			// GainArticleWeight1 uses a 16-bit outer count and a 16-bit count per inner list; with
			// an outer count of 0 the list stays empty and RequireMiddle is read straight after
			// that count.
			GainArticleWeight1 = new List<List<int>>();
			int len_GainArticleWeight1 = (int)br.ReadInt16();
			for (int i_GainArticleWeight1 = 0; i_GainArticleWeight1 < len_GainArticleWeight1; i_GainArticleWeight1 ++)
			{
				List<int> var_GainArticleWeight1 = new List<int>();
				GainArticleWeight1.Add(var_GainArticleWeight1);
				int len_GainArticleWeight1_0 = (int)br.ReadInt16();
				for (int i_GainArticleWeight1_0 = 0; i_GainArticleWeight1_0 < len_GainArticleWeight1_0; i_GainArticleWeight1_0 ++)
				{
					int var_GainArticleWeight1_0 = br.ReadInt32();
					var_GainArticleWeight1.Add(var_GainArticleWeight1_0);
				}
			}
			RequireMiddle = br.ReadInt32(); // 6阶段依赖阶
			RequireValue = br.ReadInt32(); // 7 阶段转化所需要的物品
			// isShow is a 32-bit int here, not a one-byte boolean.
			isShow = br.ReadInt32(); // 8 是否显示道具
		}

		public void parse()
		{
			parseExt();
		}
		void parseExt()
		{
		}
	}
}
