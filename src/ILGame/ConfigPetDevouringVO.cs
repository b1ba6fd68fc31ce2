/*
 * Holds one pet conversion row: an id, a flat conditions list, nested lists for what is consumed
 * and what is gained, and a flat quality list. readFromBytes reads them strictly in that order,
 * each list preceded by a 16-bit count, so each nested list must be fully consumed before the next
 * count is read.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetDevouringVO : ConfigVOBase
	{
		public int id;// 1 唯一编号
		public List<int> conditions;// 2 转换条件
		public List<List<int>> deplete;// 4 消耗类型
		public List<List<int>> reward;// 5 获得类型
		public List<int> ReturnQualifications;// 6 品质限制

		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32(); // 1 唯一编号
			conditions = new List<int>();
			int len_conditions = (int)br.ReadInt16();
			for (int i_conditions = 0; i_conditions < len_conditions; i_conditions ++)
			{
				int var_conditions = br.ReadInt32();
				conditions.Add(var_conditions);
			}
			deplete = new List<List<int>>();
			int len_deplete = (int)br.ReadInt16();
			for (int i_deplete = 0; i_deplete < len_deplete; i_deplete ++)
			{
				// Each inner list is added to deplete before it is filled, so the outer list keeps
				// stream order, and an inner count of 0 leaves an empty entry in place rather than
				// skipping it.
				List<int> var_deplete = new List<int>();
				deplete.Add(var_deplete);
				int len_deplete_0 = (int)br.ReadInt16();
				for (int i_deplete_0 = 0; i_deplete_0 < len_deplete_0; i_deplete_0 ++)
				{
					int var_deplete_0 = br.ReadInt32();
					var_deplete.Add(var_deplete_0);
				}
			}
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
			ReturnQualifications = new List<int>();
			int len_ReturnQualifications = (int)br.ReadInt16();
			for (int i_ReturnQualifications = 0; i_ReturnQualifications < len_ReturnQualifications; i_ReturnQualifications ++)
			{
				int var_ReturnQualifications = br.ReadInt32();
				ReturnQualifications.Add(var_ReturnQualifications);
			}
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
