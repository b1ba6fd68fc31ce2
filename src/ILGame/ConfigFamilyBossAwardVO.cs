/*
 * Reads ID and dropNum as Int32, then award as an Int16 count of inner lists, each with its own
 * Int16 count of Int32 values; parse adds nothing.
 */
using System.Collections.Generic;

namespace ILGame
{
	public class ConfigFamilyBossAwardVO:ConfigVOBase 
	{
		public int ID;
		public int dropNum;
		public List<List<int>> award;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			ID = br.ReadInt32();
			dropNum = br.ReadInt32();
			award = new List<List<int>>();
			int award_Length = br.ReadInt16();
			for (int i=0;i<award_Length;i++)
			{
				List<int> item_awardIn = new List<int>();
				award.Add(item_awardIn);
				int awardIn_Length = br.ReadInt16();
				for (int j=0;j<awardIn_Length;j++)
				{
					int item_award = br.ReadInt32();
					item_awardIn.Add(item_award);
				}
			}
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
