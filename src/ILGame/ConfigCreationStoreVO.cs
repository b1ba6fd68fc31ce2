/*
 * Decodes one store config row from a BinaryReader: four ints, the two UTF-8 strings discount and
 * originalCost, isShow, a nested reward table, and three trailing ints. The read sequence matches
 * ConfigDailyDiscountShopVO field for field, so the same bytes decode the same way into either
 * class.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigCreationStoreVO : ConfigVOBase {
		public int id;
		public int index;
		public int type;
		public int payID;
		public string discount;
		public string originalCost;
		public int isShow;
		public System.Collections.Generic.List<List<int>> reward;
		public int limitTime;
		public int limitTotal;
		public int specialIndex;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.index = br.ReadInt32();
			this.type = br.ReadInt32();
			this.payID = br.ReadInt32();
			// discount and originalCost are kept as raw strings; nothing here converts them to
			// numbers. Each has a signed 16-bit byte length, and a negative length makes ReadBytes
			// throw.
			int len0 = br.ReadInt16();
			byte[] data0 = br.ReadBytes(len0);
			this.discount = System.Text.Encoding.UTF8.GetString(data0);
			int len1 = br.ReadInt16();
			byte[] data1 = br.ReadBytes(len1);
			this.originalCost = System.Text.Encoding.UTF8.GetString(data1);
			this.isShow = br.ReadInt32();
			this.reward = new  System.Collections.Generic.List<List<int>>();
			// Every reward row carries its own count, so rows may hold different numbers of ints.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemReward = new System.Collections.Generic.List<int>();
				this.reward.Add(itemReward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemReward = br.ReadInt32();
					itemReward.Add(itemItemReward);
				}
			}
			this.limitTime = br.ReadInt32();
			this.limitTotal = br.ReadInt32();
			this.specialIndex = br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
