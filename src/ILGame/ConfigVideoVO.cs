/*
 * Builds one video config record from a binary stream: an id, a length-prefixed UTF-8 name, then
 * four Int32 fields; parse is an empty hook.
 */
using System.IO;
using System.Text;

namespace ILGame
{
    public class ConfigVideoVO : ConfigVOBase
	{
		public int id;
		public string name;
		public int category;
		public int param1;
		public int param2;
		public int limit;

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32();
			// The name takes an Int16 length and then that many bytes, so the ints after it start
			// at a variable offset.
			int nameLen = br.ReadInt16();
			byte[] nameB = br.ReadBytes(nameLen);
			name = Encoding.UTF8.GetString(nameB);
			category = br.ReadInt32();
			param1 = br.ReadInt32();
			param2 = br.ReadInt32();
			limit = br.ReadInt32();
		}

		public void parse()
		{
			parseExt();
		}

		//解析判断
		private void parseExt()
		{
		}
	}
}
