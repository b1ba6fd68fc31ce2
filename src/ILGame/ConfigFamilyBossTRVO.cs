/*
 * Reads four Int32 fields, id, petType, turn and message, in that order; parse calls the empty
 * parseExt.
 */
namespace ILGame
{
	public class ConfigFamilyBossTRVO:ConfigVOBase 
	{
		public int id;
		public int petType;
		public int turn;
		public int message;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			petType = br.ReadInt32();
			turn = br.ReadInt32();
			message = br.ReadInt32();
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
