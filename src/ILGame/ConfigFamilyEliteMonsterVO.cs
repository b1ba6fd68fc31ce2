/*
 * Reads seven Int32 fields in declaration order, from id to nextbossId, with no lists or strings;
 * parse only calls the empty parseExt.
 */
namespace ILGame
{
	public class ConfigFamilyEliteMonsterVO:ConfigVOBase 
	{
		public int id;
		public int monserteId;
		public int entranceRemind;
		public int killRemind;
		public int escapeRemind;
		public int bossDes;
		public int nextbossId;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			monserteId = br.ReadInt32();
			entranceRemind = br.ReadInt32();
			killRemind = br.ReadInt32();
			escapeRemind = br.ReadInt32();
			bossDes = br.ReadInt32();
			nextbossId = br.ReadInt32();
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
