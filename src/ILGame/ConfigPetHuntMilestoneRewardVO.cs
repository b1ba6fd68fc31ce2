/*
 * Holds one hunt milestone reward row: three ints, a nested reward list of 16-bit counted inner
 * lists of ints, and a closing int, read by readFromBytes in that order.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetHuntMilestoneRewardVO : ConfigVOBase
	{
		public int ID;// 1 编号
		public int petID;// 3 宠物
		public int number;// 4 数量
		public List<List<int>> reward;// 5 奖励
		public int detail;// 6 博物馆页签

		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			ID = br.ReadInt32(); // 1 编号
			petID = br.ReadInt32(); // 3 宠物
			number = br.ReadInt32(); // 4 数量
			// reward is replaced with a new list on each read, so reading a row twice does not
			// append to earlier entries.
			reward = new List<List<int>>();
			int len_reward = (int)br.ReadInt16();
			for (int i_reward = 0; i_reward < len_reward; i_reward ++)
			{
				List<int> var_reward = new List<int>();
				reward.Add(var_reward);
				int len_reward_0 = (int)br.ReadInt16();
				for (int i_reward_0 = 0; i_reward_0 < len_reward_0; i_reward_0 ++)
				{
					int var_reward_0 = br.ReadInt32();
					var_reward.Add(var_reward_0);
				}
			}
			detail = br.ReadInt32(); // 6 博物馆页签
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
