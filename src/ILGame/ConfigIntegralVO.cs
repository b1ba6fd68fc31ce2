/*
 * Holds one row of points configuration: an id, a points value and a nested reward list, read in
 * that order, with parse doing nothing more.
 */
namespace ILGame
{
	/// <summary>
	/// 积分配置
	/// </summary>
	public class ConfigIntegralVO : ConfigVOBase {
		public int id;
	
		public int points;
	
		/// <summary>
		/// 1类型ID；2数量
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> reward;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id= br.ReadInt32();
			this.points= br.ReadInt32();
			this.reward= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			// reward is an Int16 row count, then per row an Int16 count and that many Int32
			// values; the existing comment suggests each row holds a type ID then a count.
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.reward.Add(list);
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
