/*
 * Reads a colour config row: an int id, then three strings (Symbol, color and name), each stored
 * as a 16-bit byte length followed by UTF-8 bytes.
 */
namespace ILGame {
	public class ConfigColorVO : ConfigVOBase {
		public int id;
		public string Symbol;
		public string color;
		public string name;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			// Each string's length is read right before its bytes, so the three length-and-bytes
			// pairs must stay in this order.
			int len0 = br.ReadInt16();
			byte[] data0 = br.ReadBytes(len0);
			this.Symbol = System.Text.Encoding.UTF8.GetString(data0);
			int len1 = br.ReadInt16();
			byte[] data1 = br.ReadBytes(len1);
			this.color = System.Text.Encoding.UTF8.GetString(data1);
			int len2 = br.ReadInt16();
			byte[] data2 = br.ReadBytes(len2);
			this.name = System.Text.Encoding.UTF8.GetString(data2);
		}
		
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
