/*
 * Reads a single Int32 id from the stream; parse calls an empty hook.
 */
using System.IO;

namespace ILGame
{
    public class ConfigWorldMonsterMapGroupVO : ConfigVOBase
	{
		public int id;

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32();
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
