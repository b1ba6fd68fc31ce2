/*
 * Holds one record of three 32-bit integers, read in declaration order by readFromBytes, twelve
 * bytes per record in all.
 */
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigDoubleBUFFVO : ConfigVOBase
	{
		public int ID;
		public int tab;
		public int description;

		public void readFromBytes(BinaryReader br) 
		{
			this.ID = br.ReadInt32();
			this.tab = br.ReadInt32();
			this.description = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDoubleBUFFVO()
		{
		}

	}
}
