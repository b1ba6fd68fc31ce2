/*
 * Holds one row of points-shop configuration made only of sixteen Int32 fields, read by
 * readFromBytes in declaration order, 64 bytes per row, with parse adding nothing. Reordering a
 * read swaps values between fields without any error.
 */
namespace ILGame
{
	/// <summary>
	/// 积分商品
	/// </summary>
	public class ConfigIntegralShopVO : ConfigVOBase {
		public int id;
	
		public int index;
	
		public int GradeRequire;
	
		public int cost;
	
		public int discount;
	
		public int discountSign;
	
		public int isBind;
	
		/// <summary>
		/// 是否上架 0不上架1上架
		/// </summary>
		public int isShow;
	
		/// <summary>
		/// 道具ID
		/// </summary>
		public int itemId;
	
		public int limitLevel;
	
		public int limitTime;
	
		/// <summary>
		/// 限制总个数
		/// </summary>
		public int limitTotal;
	
		public int location;
	
		public int originalCost;
	
		public int specialIndex;
	
		public int type;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			// Each read takes the next four bytes; for example cost is the fourth Int32 of the
			// row.
			this.id= br.ReadInt32();
			this.index= br.ReadInt32();
			this.GradeRequire= br.ReadInt32();
			this.cost= br.ReadInt32();
			this.discount= br.ReadInt32();
			this.discountSign= br.ReadInt32();
			this.isBind= br.ReadInt32();
			this.isShow= br.ReadInt32();
			this.itemId= br.ReadInt32();
			this.limitLevel= br.ReadInt32();
			this.limitTime= br.ReadInt32();
			this.limitTotal= br.ReadInt32();
			this.location= br.ReadInt32();
			this.originalCost= br.ReadInt32();
			this.specialIndex= br.ReadInt32();
			this.type= br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
