/*
 * Holds one record: an ID, a nested randomReward list and a probability integer, which is read
 * after the list.
 */
using System.Collections.Generic;
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigDragonFestVO : ConfigVOBase
	{
		public int ID;
		public List<List<int>> randomReward;
		public int probability;

		public void readFromBytes(BinaryReader br) 
		{
			this.ID = br.ReadInt32();
			this.randomReward = new List<List<int>>();
			// probability follows the nested list, so every inner count and item must be read
			// first. Counts 2, 1, 1 read 2 + 2 + 4 + 2 + 4 = 14 bytes before probability.
			int randomRewardLength = br.ReadInt16();
			for(int jj = 0; jj < randomRewardLength; jj++)
			{
				List<int> randomReward1 = new List<int>();
				this.randomReward.Add(randomReward1);
				int randomReward1Length = br.ReadInt16();
				for(int kk = 0; kk < randomReward1Length; kk++)
				{
					int randomReward1Item = br.ReadInt32();
					randomReward1.Add(randomReward1Item);
				}
			}
			this.probability = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDragonFestVO()
		{
		}

	}
}
