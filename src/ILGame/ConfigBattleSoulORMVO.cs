/*
 * Reads five Int32 fields in the order id, ormID, type, group, weight, 20 bytes per record; the
 * field order must match the order in the binary data.
 */
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBattleSoulORMVO : ConfigVOBase{
		public int id;
		public int ormID;
		public int type;
		public int group;
		public int weight;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				ormID = br.ReadInt32();
				type = br.ReadInt32();
				group = br.ReadInt32();
				weight = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
