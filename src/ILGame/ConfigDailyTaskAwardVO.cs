/*
 * Reads a daily-task award row: an int id, a nested itemAward table of int rows, and the int
 * IsGod, in that order.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigDailyTaskAwardVO : ConfigVOBase {
		public int id;
		public System.Collections.Generic.List<List<int>> itemAward;
		public int IsGod;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.itemAward = new  System.Collections.Generic.List<List<int>>();
			// For the bytes 1 | 3,x,y,z the table becomes [[x,y,z]]. The loop counters count down,
			// but rows and entries are still appended in stream order.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemItemAward = new System.Collections.Generic.List<int>();
				this.itemAward.Add(itemItemAward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemItemAward = br.ReadInt32();
					itemItemAward.Add(itemItemItemAward);
				}
			}
			this.IsGod = br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
