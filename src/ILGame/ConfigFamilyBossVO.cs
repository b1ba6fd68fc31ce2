/*
 * Reads five Int32 fields in order: id, group, level, nextLevel and model. parse only calls the
 * empty parseExt.
 */
namespace ILGame
{
	public class ConfigFamilyBossVO:ConfigVOBase 
	{
		public int id;
		public int group;
		public int level;
		public int nextLevel;
		public int model;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			group = br.ReadInt32();
			level = br.ReadInt32();
			nextLevel = br.ReadInt32();
			model = br.ReadInt32();
		}

		public void parse()
		{
			parseExt ();
		}

		void parseExt()
		{
		}

	}
}
