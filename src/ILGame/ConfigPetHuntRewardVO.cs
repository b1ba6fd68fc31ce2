/*
 * Holds one hunt reward row: two ints, a nested randomReward list, then probability and detail,
 * read by readFromBytes in that order.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetHuntRewardVO : ConfigVOBase
	{
		public int ID;// 1 编号
		public int petID;// 3 宠物ID
		public List<List<int>> randomReward;// 8 随机奖励
		public int probability;// 9 概率
		public int detail;// 10 博物馆页签

		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			ID = br.ReadInt32(); // 1 编号
			petID = br.ReadInt32(); // 3 宠物ID
			randomReward = new List<List<int>>();
			int len_randomReward = (int)br.ReadInt16();
			for (int i_randomReward = 0; i_randomReward < len_randomReward; i_randomReward ++)
			{
				List<int> var_randomReward = new List<int>();
				randomReward.Add(var_randomReward);
				// Each inner list is added before its count is read, so an inner count of 0 still
				// leaves an empty list at that position; for example outer 2 with inner counts 0
				// and 1 gives [[], [x]].
				int len_randomReward_0 = (int)br.ReadInt16();
				for (int i_randomReward_0 = 0; i_randomReward_0 < len_randomReward_0; i_randomReward_0 ++)
				{
					int var_randomReward_0 = br.ReadInt32();
					var_randomReward.Add(var_randomReward_0);
				}
			}
			probability = br.ReadInt32(); // 9 概率
			detail = br.ReadInt32(); // 10 博物馆页签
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
