/*
 * Holds one row of shop configuration, read by readFromBytes as five Int32 fields, a nested Int32
 * commodity list and four more Int32 fields, with parse adding nothing. The read order must match
 * the stream, because the fields carry no tags.
 */
namespace ILGame
{
	/// <summary>
	/// 店铺
	/// </summary>
	public class ConfigHonorShopVO : ConfigVOBase {
		public int id;
	
		public int sort;
	
		/// <summary>
		/// 金钱
		/// </summary>
		public int money;
	
		/// <summary>
		/// 是否绑定
		/// </summary>
		public int isBind;
	
		/// <summary>
		/// 数量
		/// </summary>
		public int number;
	
		/// <summary>
		/// 商品
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> commodity;
	
		/// <summary>
		/// 限时回购
		/// </summary>
		public int limitTime;
	
		public int isShow;
	
		/// <summary>
		/// 限制总个数
		/// </summary>
		public int limitTotal;
	
		/// <summary>
		/// 限制总次数
		/// </summary>
		public int times;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id= br.ReadInt32();
			this.sort= br.ReadInt32();
			this.money= br.ReadInt32();
			this.isBind= br.ReadInt32();
			this.number= br.ReadInt32();
			this.commodity= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			// commodity is an Int16 row count, then per row an Int16 count and that many Int32
			// values; a zero count gives an empty list.
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.commodity.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int item;
					item= br.ReadInt32();
					list.Add(item);
				}
			}
			// These four Int32 fields come after the whole commodity list, so a wrong count in it
			// would misplace all four.
			this.limitTime= br.ReadInt32();
			this.isShow= br.ReadInt32();
			this.limitTotal= br.ReadInt32();
			this.times= br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
