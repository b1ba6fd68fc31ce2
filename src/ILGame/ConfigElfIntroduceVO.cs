/*
 * Holds one record of seven 32-bit integers, read by readFromBytes in declaration order with no
 * length prefixes, so each record takes exactly 28 bytes; parse only calls an empty hook.
 */
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigElfIntroduceVO : ConfigVOBase
	{
		public int id;
		public int rank;
		public int profile;
		public int level;
		public int name;
		public int model;
		public int elfAccount;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			this.rank = br.ReadInt32();
			this.profile = br.ReadInt32();
			this.level = br.ReadInt32();
			this.name = br.ReadInt32();
			this.model = br.ReadInt32();
			this.elfAccount = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigElfIntroduceVO()
		{
		}

	}
}
