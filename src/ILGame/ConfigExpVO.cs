/*
 * Reads three Int32 values, id, exp and allEXP, in that order; parse does nothing further.
 */
namespace ILGame
{
	public class ConfigExpVO:ConfigVOBase 
	{
		public int id;
		public int exp;
		public int allEXP;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			exp = br.ReadInt32();
			allEXP = br.ReadInt32();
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
