/*
 * Decodes one continuous-recharge config row from a BinaryReader: ID, a nested rechargeReward
 * table, the two ints charged and chargedCent, then a nested daysReward table. parse only calls
 * the empty parseExt, so all data comes from readFromBytes.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigContinuousRechargeVO : ConfigVOBase {
		public int ID;
		public System.Collections.Generic.List<List<int>> rechargeReward;
		public int charged;
		public int chargedCent;
		public System.Collections.Generic.List<List<int>> daysReward;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.ID = br.ReadInt32();
			this.rechargeReward = new  System.Collections.Generic.List<List<int>>();
			// The outer count gives the number of rows, and each row has its own inner count, so
			// rows can differ in length. The bytes 2 | 3,a,b,c | 0 yield [[a,b,c],[]].
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemRechargeReward = new System.Collections.Generic.List<int>();
				this.rechargeReward.Add(itemRechargeReward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemRechargeReward = br.ReadInt32();
					itemRechargeReward.Add(itemItemRechargeReward);
				}
			}
			this.charged = br.ReadInt32();
			this.chargedCent = br.ReadInt32();
			this.daysReward = new  System.Collections.Generic.List<List<int>>();
			// daysReward uses the same nested layout and is the last field read, so a short stream
			// fails here only after every earlier field is already set.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemDaysReward = new System.Collections.Generic.List<int>();
				this.daysReward.Add(itemDaysReward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemDaysReward = br.ReadInt32();
					itemDaysReward.Add(itemItemDaysReward);
				}
			}
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
