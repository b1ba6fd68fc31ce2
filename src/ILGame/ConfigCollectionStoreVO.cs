/*
 * Decodes one collection-store config row from a BinaryReader: twelve ints, a counted specialIndex
 * list, then a final type int. Every field is read by position with no tags. As a result, type
 * comes out right only if specialIndex consumed exactly its counted entries.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigCollectionStoreVO : ConfigVOBase {
		public int id;
		public int buttonType;
		public int index;
		public int GradeRequire;
		public int activityType;
		public int cost;
		public int isBind;
		public int isShow;
		public int itemId;
		public int limitLevel;
		public int limitTime;
		public int limitTotal;
		public System.Collections.Generic.List<int> specialIndex;
		public int type;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.buttonType = br.ReadInt32();
			this.index = br.ReadInt32();
			this.GradeRequire = br.ReadInt32();
			this.activityType = br.ReadInt32();
			this.cost = br.ReadInt32();
			this.isBind = br.ReadInt32();
			this.isShow = br.ReadInt32();
			this.itemId = br.ReadInt32();
			this.limitLevel = br.ReadInt32();
			this.limitTime = br.ReadInt32();
			this.limitTotal = br.ReadInt32();
			this.specialIndex = new  System.Collections.Generic.List<int>();
			// With a count of 3 the loop reads 12 bytes of ints before type. A count of zero or a
			// negative count reads none.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				int itemSpecialIndex = br.ReadInt32();
				this.specialIndex.Add(itemSpecialIndex);
			}
			this.type = br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
