/*
 * Loads one clan-job config row from a BinaryReader: id, name, a counted authority list of ints,
 * amount and title, read in exactly that order.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigClanJobVO : ConfigVOBase {
		public int id;
		public int name;
		public System.Collections.Generic.List<int> authority;
		public int amount;
		public int title;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.name = br.ReadInt32();
			this.authority = new  System.Collections.Generic.List<int>();
			// A count of zero or below skips the loop, which leaves authority empty rather than
			// null.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				int itemAuthority = br.ReadInt32();
				this.authority.Add(itemAuthority);
			}
			this.amount = br.ReadInt32();
			this.title = br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
