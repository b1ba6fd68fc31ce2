/*
 * Reads four Int32 fields in the order id, commandname, commandtype, content, 16 bytes per record;
 * reading them in another order would shift every value.
 */
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBattleCmdTypeVO : ConfigVOBase{
		public int id;
		public int commandname;
		public int commandtype;
		public int content;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				commandname = br.ReadInt32();
				commandtype = br.ReadInt32();
				content = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
