/*
 * Holds one row of three Int32 values read in the order ID, NextFloor, Identification, with parse
 * doing nothing more.
 */
namespace ILGame
{
	/// <summary>
	/// 影响卡片层级
	/// </summary>
	public class ConfigImpactFortVO : ConfigVOBase {
		public int ID;
	
		/// <summary>
		/// 升级至下一层
		/// </summary>
		public int NextFloor;
	
		/// <summary>
		/// 影响层级标识ID
		/// </summary>
		public int Identification;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.ID= br.ReadInt32();
			this.NextFloor= br.ReadInt32();
			this.Identification= br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
