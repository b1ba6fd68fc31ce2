/*
 * Builds one config record of four Int32 fields read in fixed order from a binary stream; parse
 * calls an empty hook.
 */
using System.IO;

namespace ILGame
{
    public class ConfigWatchingVO : ConfigVOBase
	{
		public int ID;
		public int sort;
		public int name;
		public int type;

		public void readFromBytes(BinaryReader br)
		{
			ID = br.ReadInt32();
			sort = br.ReadInt32();
			name = br.ReadInt32();
			type = br.ReadInt32();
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
