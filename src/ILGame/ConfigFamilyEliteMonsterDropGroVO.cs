/*
 * Reads one drop-group record in a fixed order: id and LibraryId, the nested reward list, then
 * seven Int32 fields from weight to marquee. parse calls the empty parseExt.
 */
using System.Collections.Generic;

namespace ILGame
{
	public class ConfigFamilyEliteMonsterDropGroVO:ConfigVOBase 
	{
		public int id;
		public int LibraryId;
		public List<List<int>> reward;
		public int weight;
		public int price;
		public int currency;
		public int leftButton;
		public int rightButton;
		public int rightButtonMax;
		public int marquee;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			LibraryId = br.ReadInt32();
			reward = new List<List<int>>();
			// Each reward entry is an inner list with its own Int16 count, so rows may differ in
			// length.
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
			weight = br.ReadInt32();
			price = br.ReadInt32();
			currency = br.ReadInt32();
			leftButton = br.ReadInt32();
			rightButton = br.ReadInt32();
			rightButtonMax = br.ReadInt32();
			marquee = br.ReadInt32();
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
