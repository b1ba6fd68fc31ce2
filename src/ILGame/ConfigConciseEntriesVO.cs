/*
 * Reads a config row holding four ints and two nested int tables, weight and weight1.
 * getItemMatCount then pulls one value out of weight. readFromBytes must run first, because weight
 * stays null until it does.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigConciseEntriesVO : ConfigVOBase {
		public int id;
		public int equipType;
		public int type;
		public int number;
		public List<List<int>> weight;
		public List<List<int>> weight1;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.equipType = br.ReadInt32();
			this.type = br.ReadInt32();
			this.number = br.ReadInt32();
			this.weight = new  List<List<int>>();
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				List<int> itemWeight = new List<int>();
				this.weight.Add(itemWeight);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemWeight = br.ReadInt32();
					itemWeight.Add(itemItemWeight);
				}
			}
			this.weight1 = new  List<List<int>>();
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				List<int> itemWeight1 = new List<int>();
				this.weight1.Add(itemWeight1);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemWeight1 = br.ReadInt32();
					itemWeight1.Add(itemItemWeight1);
				}
			}
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
		/// <summary>
		/// Returns the second entry of the first row of weight, or 0 when weight has no rows. For
		/// example, weight [[7,3],[9,1]] yields 3. If the first row has fewer than two entries, the
		/// index throws ArgumentOutOfRangeException.
		/// </summary>
		public int getItemMatCount()
		{
			if (weight.Count > 0)
			{
				return weight[0][1];
			}
			return 0;
		}
	}
}
