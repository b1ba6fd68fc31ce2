/*
 * Holds one row of a binary config table and fills it from a BinaryReader. readFromBytes reads the
 * fields in a fixed sequence: four ints, a list of int lists, an int list, an int, then two int
 * lists. The order of reads must match the layout of the written bytes exactly. parse then runs
 * the empty parseExt hook.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigChiefWordVO : ConfigVOBase {
		public int id;
		public int positionname;
		public int positionnumber;
		public int power;
		public System.Collections.Generic.List<List<int>> lastreward;
		public System.Collections.Generic.List<int> privilege;
		public int honor;
		public System.Collections.Generic.List<int> halo;
		public System.Collections.Generic.List<int> privilegedescribe;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.positionname = br.ReadInt32();
			this.positionnumber = br.ReadInt32();
			this.power = br.ReadInt32();
			lastreward = new  System.Collections.Generic.List<List<int>>();
			// Each list starts with a signed 16-bit count, and a count of zero or less leaves the
			// list empty. In lastreward every row carries its own count, so the bytes 2 | 2,a,b |
			// 1,c give [[a,b],[c]].
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemLastreward = new System.Collections.Generic.List<int>();
				this.lastreward.Add(itemLastreward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemLastreward = br.ReadInt32();
					itemLastreward.Add(itemItemLastreward);
				}
			}
			this.privilege = new  System.Collections.Generic.List<int>();
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				int itemPrivilege = br.ReadInt32();
				this.privilege.Add(itemPrivilege);
			}
			this.honor = br.ReadInt32();
			this.halo = new  System.Collections.Generic.List<int>();
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				int itemHalo = br.ReadInt32();
				this.halo.Add(itemHalo);
			}
			this.privilegedescribe = new  System.Collections.Generic.List<int>();
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				int itemPrivilegedescribe = br.ReadInt32();
				this.privilegedescribe.Add(itemPrivilegedescribe);
			}
		}
		
		/// <summary>
		/// parse only forwards to parseExt, which does nothing, so every field keeps the value
		/// readFromBytes stored.
		/// </summary>
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
