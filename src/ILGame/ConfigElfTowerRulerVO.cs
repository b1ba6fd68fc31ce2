/*
 * Holds one record: id and rank, a length-prefixed equipType list, then petType, turn and message,
 * read in that order.
 */
using System.Collections.Generic;
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigElfTowerRulerVO : ConfigVOBase
	{
		public int id;
		public int rank;
		public List<int> equipType;
		public int petType;
		public int turn;
		public int message;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			this.rank = br.ReadInt32();
			this.equipType = new List<int>();
			// The 16-bit count gives how many 32-bit items follow. A count of 0 leaves equipType
			// empty, and petType is then read right after the count.
			int equipTypeLength = br.ReadInt16();
			for(int equipTypeIndex = 0; equipTypeIndex < equipTypeLength; equipTypeIndex++)
			{
				int equipTypeItem = br.ReadInt32();
				this.equipType.Add(equipTypeItem);
			}
			this.petType = br.ReadInt32();
			this.turn = br.ReadInt32();
			this.message = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigElfTowerRulerVO()
		{
		}

	}
}
