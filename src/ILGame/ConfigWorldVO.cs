/*
 * Builds one config record of three Int32 fields followed by an Int16-counted list of Int32
 * values; parse is an empty hook.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigWorldVO : ConfigVOBase
	{
		public int id;
		public int name;
		public int resource;
		public List<int> scene;

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32();
			name = br.ReadInt32();
			resource = br.ReadInt32();
			scene = new List<int>();
			for (int j = br.ReadInt16(), k = 0; k < j; k++)
			{
				int sceneValue = br.ReadInt32();
				scene.Add(sceneValue);
			}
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
