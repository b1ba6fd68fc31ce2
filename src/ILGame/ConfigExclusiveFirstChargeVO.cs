/*
 * Reads one exclusive first-charge record in a fixed order: five Int32 fields, the nested Int32
 * list reward, then payID and sort. parse calls the empty parseExt.
 */
using System.Collections.Generic;

namespace ILGame
{
	public class ConfigExclusiveFirstChargeVO:ConfigVOBase 
	{
		public int id;
		public int type;
		public int condition;
		public int time;
		public int day;
		public List<List<int>> reward;
		public int payID;
		public int sort;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			type = br.ReadInt32();
			condition = br.ReadInt32();
			time = br.ReadInt32();
			day = br.ReadInt32();
			reward = new List<List<int>>();
			// reward starts with an Int16 outer count, and each inner list carries its own Int16
			// count before its Int32 values.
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
			payID = br.ReadInt32();
			sort = br.ReadInt32();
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
