/*
 * Reads a clan-welfare config row: nine ints in declaration order, followed by openPanel, the only
 * string field.
 */
namespace ILGame {
	public class ConfigClanWelfareVO : ConfigVOBase {
		public int id;
		public int name;
		public int description;
		public int condition;
		public int btnNomalTitle;
		public int btntitle;
		public int order_n;
		public int time;
		public int isUse;
		public string openPanel;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.name = br.ReadInt32();
			this.description = br.ReadInt32();
			this.condition = br.ReadInt32();
			this.btnNomalTitle = br.ReadInt32();
			this.btntitle = br.ReadInt32();
			this.order_n = br.ReadInt32();
			this.time = br.ReadInt32();
			this.isUse = br.ReadInt32();
			// openPanel is stored as a 16-bit byte count followed by that many UTF-8 bytes. If
			// fewer bytes remain, ReadBytes returns a shorter array and the string is built from
			// whatever was read.
			int len0 = br.ReadInt16();
			byte[] data0 = br.ReadBytes(len0);
			this.openPanel = System.Text.Encoding.UTF8.GetString(data0);
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
