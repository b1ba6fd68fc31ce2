/*
 * Holds one award record: three integers, a flat ranking list, two integers and a nested Award
 * list at the end, read by readFromBytes in that order.
 */
using System.Collections.Generic;
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigElfAwardVO : ConfigVOBase
	{
		public int ID;
		public int rank;
		public int type;
		public List<int> ranking;
		public int harm;
		public int evaluate;
		public List<List<int>> Award;

		public void readFromBytes(BinaryReader br) 
		{
			this.ID = br.ReadInt32();
			this.rank = br.ReadInt32();
			this.type = br.ReadInt32();
			this.ranking = new List<int>();
			// ranking uses one 16-bit count and 32-bit items, so a count of 2 uses 10 bytes before
			// harm is read.
			int rankingLength = br.ReadInt16();
			for(int rankingIndex = 0; rankingIndex < rankingLength; rankingIndex++)
			{
				int rankingItem = br.ReadInt32();
				this.ranking.Add(rankingItem);
			}
			this.harm = br.ReadInt32();
			this.evaluate = br.ReadInt32();
			this.Award = new List<List<int>>();
			// Award comes last, and each inner list carries its own 16-bit count. If the stream
			// ends partway through it, ReadInt16 or ReadInt32 throws EndOfStreamException.
			int AwardLength = br.ReadInt16();
			for(int jj = 0; jj < AwardLength; jj++)
			{
				List<int> Award1 = new List<int>();
				this.Award.Add(Award1);
				int Award1Length = br.ReadInt16();
				for(int kk = 0; kk < Award1Length; kk++)
				{
					int Award1Item = br.ReadInt32();
					Award1.Add(Award1Item);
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

		public ConfigElfAwardVO()
		{
		}

	}
}
