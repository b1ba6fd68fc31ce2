/*
 * Holds one row of holiday-bag configuration: two Int32 values followed by one length-prefixed
 * UTF-8 string, with parse doing nothing more.
 */
namespace ILGame
{
	/// <summary>
	/// 节日福袋
	/// </summary>
	public class ConfigHolidayBagVO : ConfigVOBase {
		public int ID;
	
		/// <summary>
		/// 活动归属的节日类型
		/// </summary>
		public int festival;
	
		public string time;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.ID= br.ReadInt32();
			this.festival= br.ReadInt32();
			// time is stored as raw text and is not converted to any time value here.
			int lentime = br.ReadInt16();
			byte[] btime = br.ReadBytes(lentime);
			this.time = System.Text.Encoding.UTF8.GetString(btime);
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
