/*
 * Reads one config row: four ints, a nested rewardshow table, then lib and challengeLevel, in that
 * byte order.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigCopyOfPersonalityVO : ConfigVOBase {
		public int id;
		public int description;
		public int rank;
		public int exereward;
		public List<List<int>> rewardshow;
		public int lib;
		public int challengeLevel;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.description = br.ReadInt32();
			this.rank = br.ReadInt32();
			this.exereward = br.ReadInt32();
			this.rewardshow = new  List<List<int>>();
			// Each inner list is added to rewardshow before it is filled. The result is the same
			// as filling it first, because the outer list holds a reference to the same object.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				List<int> itemRewardshow = new List<int>();
				this.rewardshow.Add(itemRewardshow);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemRewardshow = br.ReadInt32();
					itemRewardshow.Add(itemItemRewardshow);
				}
			}
			this.lib = br.ReadInt32();
			this.challengeLevel = br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
