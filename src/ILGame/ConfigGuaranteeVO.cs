/*
 * Holds one row of guarantee settings: two Int32 values and a nested reward list, read in this
 * fixed order by readFromBytes, with parse doing nothing further.
 */
namespace ILGame
{
	/// <summary>
	/// 保底设置
	/// </summary>
	public class ConfigGuaranteeVO : ConfigVOBase {
		public int ID;
	
		public int number;
	
		/// <summary>
		/// 保底奖励
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> reward;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.ID= br.ReadInt32();
			this.number= br.ReadInt32();
			this.reward= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			// The nested reward uses an Int16 outer count, then per row an Int16 count and that
			// many Int32 values; for example 1, 2, 7, 9 gives [[7, 9]].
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
