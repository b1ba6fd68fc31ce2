/*
 * Holds one row of halo-shop configuration, read by readFromBytes as three Int32 values, an Int32
 * price list and two more Int32 values, with parse adding nothing.
 */
namespace ILGame
{
	/// <summary>
	/// 光环商店
	/// </summary>
	public class ConfigHaloShopVO : ConfigVOBase {
		public int id;
	
		/// <summary>
		/// haloid
		/// </summary>
		public int haloid;
	
		public int levelType;
	
		public System.Collections.Generic.List<int> price;
	
		/// <summary>
		/// 购买限时:1-开服指定间；2-开服间开启
		/// </summary>
		public int timetype;
	
		public int open;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id= br.ReadInt32();
			this.haloid= br.ReadInt32();
			this.levelType= br.ReadInt32();
			this.price= new System.Collections.Generic.List<int>();
			// price is an Int16 count followed by that many Int32 values; a zero or negative count
			// leaves it empty.
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.price.Add(item);
			}
			this.timetype= br.ReadInt32();
			this.open= br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
