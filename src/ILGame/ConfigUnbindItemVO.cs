/*
 * Holds one config record of three Int32 values that readFromBytes fills in stream order; parse
 * only calls an empty parseExt hook.
 */
using System.IO;

namespace ILGame
{
    public class ConfigUnbindItemVO : ConfigVOBase
	{
		public int id;
		public int sort;
		public int access;

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32();
			sort = br.ReadInt32();
			access = br.ReadInt32();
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
