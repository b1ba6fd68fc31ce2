/*
 * Reads a cuisine config row: id, a nested recipe table of int rows, and a cuisine int.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigCuisineVO : ConfigVOBase {
		public int id;
		public System.Collections.Generic.List<List<int>> recipe;
		public int cuisine;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.recipe = new  System.Collections.Generic.List<List<int>>();
			// An outer count of 2 with inner counts 2 and 3 consumes 2 + (2+8) + (2+12) = 26 bytes
			// before cuisine is read.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemRecipe = new System.Collections.Generic.List<int>();
				this.recipe.Add(itemRecipe);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemRecipe = br.ReadInt32();
					itemRecipe.Add(itemItemRecipe);
				}
			}
			this.cuisine = br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
