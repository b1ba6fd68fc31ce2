/*
 * Builds one config record of seven Int32 fields read in fixed order from a binary stream; parse
 * calls an empty hook.
 */
using System.IO;

namespace ILGame
{
    public class ConfigZiXuanVO : ConfigVOBase
	{
		public int id;
		public int giftname;
		public int value;
		public int sort;
		public int goods;
		public int number;
		public int binding;

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32();
			giftname = br.ReadInt32();
			value = br.ReadInt32();
			sort = br.ReadInt32();
			goods = br.ReadInt32();
			number = br.ReadInt32();
			binding = br.ReadInt32();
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
