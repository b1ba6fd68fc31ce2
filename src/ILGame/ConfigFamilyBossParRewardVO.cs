/*
 * Reads id, bossLevel and requireHp as Int32, then reward as nested Int32 lists with an Int16
 * count before each level, and last mailId. parse does nothing more.
 */
using System.Collections.Generic;

namespace ILGame
{
	public class ConfigFamilyBossParRewardVO:ConfigVOBase 
	{
		public int id;
		public int bossLevel;
		public int requireHp;
		public List<List<int>> reward;
		public int mailId;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			bossLevel = br.ReadInt32();
			requireHp = br.ReadInt32();
			reward = new List<List<int>>();
			int reward_Length = br.ReadInt16();
			for (int i=0;i<reward_Length;i++)
			{
				List<int> item_rewardIn = new List<int>();
				reward.Add(item_rewardIn);
				int rewardIn_Length = br.ReadInt16();
				for (int j=0;j<rewardIn_Length;j++)
				{
					int item_reward = br.ReadInt32();
					item_rewardIn.Add(item_reward);
				}
			}
			// mailId follows the whole reward block, so it is only read correctly if every reward
			// count was read in full.
			mailId = br.ReadInt32();
		}

		public void parse()
		{
			parseExt ();
		}

		void parseExt()
		{
		}

	}
}
