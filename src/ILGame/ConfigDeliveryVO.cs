/*
 * Holds one record of two 32-bit integers, read by readFromBytes in field order; parse only calls
 * an empty hook.
 */
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigDeliveryVO : ConfigVOBase
	{
		public int id;
		public int number;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			this.number = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDeliveryVO()
		{
		}

	}
}
