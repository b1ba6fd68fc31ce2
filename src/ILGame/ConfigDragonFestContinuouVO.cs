/*
 * Holds one record of an ID, a number and a nested reward list, read in that order.
 */
using System.Collections.Generic;
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigDragonFestContinuouVO : ConfigVOBase
	{
		public int ID;
		public int number;
		public List<List<int>> reward;

		public void readFromBytes(BinaryReader br) 
		{
			this.ID = br.ReadInt32();
			this.number = br.ReadInt32();
			this.reward = new List<List<int>>();
			// The outer count comes first, then each inner list with its own count and integers.
			// Counts 1 and 3 take 2 + 2 + 12 bytes after number.
			int rewardLength = br.ReadInt16();
			for(int jj = 0; jj < rewardLength; jj++)
			{
				List<int> reward1 = new List<int>();
				this.reward.Add(reward1);
				int reward1Length = br.ReadInt16();
				for(int kk = 0; kk < reward1Length; kk++)
				{
					int reward1Item = br.ReadInt32();
					reward1.Add(reward1Item);
				}
			}
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDragonFestContinuouVO()
		{
		}

	}
}
