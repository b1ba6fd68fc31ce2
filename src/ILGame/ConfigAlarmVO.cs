/*
 * Reads a single name string, stored as a 16-bit byte length followed by that many UTF-8 bytes;
 * parse does nothing further.
 */
namespace ILGame 
{
	using System.IO;
	using System.Text;
	
	public class ConfigAlarmVO : ConfigVOBase
	{
		public string name;
		
		
		public void readFromBytes(BinaryReader br) {
			int nameLength = br.ReadInt16();
			byte[] nameBytes = br.ReadBytes(nameLength);
			name = Encoding.UTF8.GetString(nameBytes);
		}
		
		public void parse(){
			parseExt();
		}
		
		private void parseExt(){
		}
	}
}
