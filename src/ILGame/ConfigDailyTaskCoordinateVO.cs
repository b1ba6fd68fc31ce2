/*
 * Reads a row holding an id and a TaskCoordinate table of int rows. Nothing follows the table, so
 * the reader stops right after its last entry.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigDailyTaskCoordinateVO : ConfigVOBase {
		public int id;
		public System.Collections.Generic.List<List<int>> TaskCoordinate;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.TaskCoordinate = new  System.Collections.Generic.List<List<int>>();
			// A count of zero yields an empty outer list. Inner counts can differ per row: 2 |
			// 2,a,b | 2,c,d gives [[a,b],[c,d]].
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemTaskCoordinate = new System.Collections.Generic.List<int>();
				this.TaskCoordinate.Add(itemTaskCoordinate);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemTaskCoordinate = br.ReadInt32();
					itemTaskCoordinate.Add(itemItemTaskCoordinate);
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
