/*
 * Decodes one chronicle config row from a BinaryReader: ID, a treeIndex int list, type, a
 * condition int list, then four ints. Reads run strictly in declaration order, so adding or moving
 * a field here must be matched in the stored bytes.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigChronicleVO : ConfigVOBase {
		public int ID;
		public System.Collections.Generic.List<int> treeIndex;
		public int type;
		public System.Collections.Generic.List<int> condition;
		public int rewardPoints;
		public int title;
		public int subTitle;
		public int text;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.ID = br.ReadInt32();
			this.treeIndex = new  System.Collections.Generic.List<int>();
			// A 16-bit count is followed by that many 32-bit ints. If the stream is cut short,
			// ReadInt32 throws EndOfStreamException.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				int itemTreeIndex = br.ReadInt32();
				this.treeIndex.Add(itemTreeIndex);
			}
			this.type = br.ReadInt32();
			this.condition = new  System.Collections.Generic.List<int>();
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				int itemCondition = br.ReadInt32();
				this.condition.Add(itemCondition);
			}
			this.rewardPoints = br.ReadInt32();
			this.title = br.ReadInt32();
			this.subTitle = br.ReadInt32();
			this.text = br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
