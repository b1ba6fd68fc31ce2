/*
 * Builds one config record of eight Int32 fields read in a fixed order from a binary stream; parse
 * only calls an empty parseExt hook.
 */
using System.IO;

namespace ILGame
{
    public class ConfigcampNameVO : ConfigVOBase
	{
		public int id;
		public int campname;
		public int camptype;
		public int camppresent;
		public int campmap;
		public int price;
		public int onlineLamp;
		public int deonlineLamp;

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32();
			campname = br.ReadInt32();
			camptype = br.ReadInt32();
			camppresent = br.ReadInt32();
			campmap = br.ReadInt32();
			price = br.ReadInt32();
			onlineLamp = br.ReadInt32();
			deonlineLamp = br.ReadInt32();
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
