/*
 * Holds one record of three 32-bit integers, read by readFromBytes in the order id, displayName,
 * type; parse only calls an empty hook.
 */
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigDisplayAttributesVO : ConfigVOBase
	{
		public int id;
		public int displayName;
		public int type;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			this.displayName = br.ReadInt32();
			this.type = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDisplayAttributesVO()
		{
		}

	}
}
