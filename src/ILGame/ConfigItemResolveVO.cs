/*
 * Holds one row of item-breakdown configuration: an Id, a constraint and a nested Int32 list, read
 * in that order, with parse doing nothing more.
 */
namespace ILGame
{
	/// <summary>
	/// 道具分解
	/// </summary>
	public class ConfigItemResolveVO : ConfigVOBase {
		public int Id;
	
		public int constraint;
	
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> resolveItem;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.Id= br.ReadInt32();
			this.constraint= br.ReadInt32();
			this.resolveItem= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			// resolveItem is an Int16 row count, then per row an Int16 count and that many Int32
			// values; a zero count gives an empty list.
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.resolveItem.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int item;
					item= br.ReadInt32();
					list.Add(item);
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
