/*
 * Reads a cumulative-reward config row: id, type, grademoney and gradeCent as ints, a nested
 * cumulativereward table, then shouwneed.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigCumulativeVO : ConfigVOBase {
		public int id;
		public int type;
		public int grademoney;
		public int gradeCent;
		public System.Collections.Generic.List<List<int>> cumulativereward;
		public int shouwneed;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.type = br.ReadInt32();
			this.grademoney = br.ReadInt32();
			this.gradeCent = br.ReadInt32();
			this.cumulativereward = new  System.Collections.Generic.List<List<int>>();
			// Rows keep the order they have in the stream, so index 0 is the first row written. A
			// zero count leaves the table empty, and shouwneed is still read next.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemCumulativereward = new System.Collections.Generic.List<int>();
				this.cumulativereward.Add(itemCumulativereward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemCumulativereward = br.ReadInt32();
					itemCumulativereward.Add(itemItemCumulativereward);
				}
			}
			this.shouwneed = br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
