/*
 * Holds one row of sprite-guide configuration, read by readFromBytes as Int32 fields, one nested
 * Int32 list and three flat Int32 lists in a fixed order, with parse doing nothing more. Each list
 * is prefixed by its own Int16 count, so the reads must keep this order to stay aligned.
 */
namespace ILGame
{
	/// <summary>
	/// 精灵引导
	/// </summary>
	public class ConfigGuidelinesGenieVO : ConfigVOBase {
		public int id;
	
		public int type;
	
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> condition;
	
		public System.Collections.Generic.List<int> centerPoint;
	
		public System.Collections.Generic.List<int> region;
	
		public int probability;
	
		public int priority;
	
		public int persistent;
	
		public int number;
	
		public System.Collections.Generic.List<int> text;
	
		/// <summary>
		/// 出现的时候是什么姿势
		/// </summary>
		public int identify;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id= br.ReadInt32();
			this.type= br.ReadInt32();
			this.condition= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			// condition is an Int16 row count, then per row an Int16 count and that many Int32
			// values; a zero count gives an empty list.
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.condition.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int item;
					item= br.ReadInt32();
					list.Add(item);
				}
			}
			// centerPoint and region are separate flat lists, each with its own Int16 count, so
			// for example counts 2 and 4 read six Int32 values in total.
			this.centerPoint= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.centerPoint.Add(item);
			}
			this.region= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.region.Add(item);
			}
			this.probability= br.ReadInt32();
			this.priority= br.ReadInt32();
			this.persistent= br.ReadInt32();
			this.number= br.ReadInt32();
			// text is a flat Int32 list read after the four single Int32 fields probability,
			// priority, persistent and number.
			this.text= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.text.Add(item);
			}
			// identify is the last value of the row.
			this.identify= br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
