/*
 * Reads a clan-activity config row from a BinaryReader: ten ints, one length-prefixed UTF-8
 * string, then two more ints. parse hands off to an empty parseExt.
 */
namespace ILGame {
	public class ConfigClanActivitiesVO : ConfigVOBase {
		public int id;
		public int name;
		public int description;
		public int condition;
		public int btnName;
		public int btnOpen;
		public int btntitle;
		public int order_n;
		public int isUse;
		public int openPanel;
		public string settingKey;
		public int time;
		public int controller;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.name = br.ReadInt32();
			this.description = br.ReadInt32();
			this.condition = br.ReadInt32();
			this.btnName = br.ReadInt32();
			this.btnOpen = br.ReadInt32();
			this.btntitle = br.ReadInt32();
			this.order_n = br.ReadInt32();
			this.isUse = br.ReadInt32();
			this.openPanel = br.ReadInt32();
			// The 16-bit prefix counts bytes, not characters, so multi-byte UTF-8 text needs a
			// larger prefix than its character count. A zero length yields an empty string.
			int len0 = br.ReadInt16();
			byte[] data0 = br.ReadBytes(len0);
			this.settingKey = System.Text.Encoding.UTF8.GetString(data0);
			this.time = br.ReadInt32();
			this.controller = br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
