/*
 * Reads three Int32 fields, id, type and groupID, in that order, using 12 bytes of the stream per
 * record.
 */
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBattleSoulFlowVO : ConfigVOBase{
		public int id;
		public int type;
		public int groupID;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				type = br.ReadInt32();
				groupID = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
