/*
 * Reads id and petQuality as Int32, then the unlocking list as an Int16 count and that many Int32
 * values; for example, a count of 3 takes 2+12=14 bytes.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigCharacterUnlockVO : ConfigVOBase{
		public int id;
		public int petQuality;
		public List<int> unlocking;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				petQuality = br.ReadInt32();
				unlocking = new List<int>();
				for(int _unlocking = br.ReadInt16();_unlocking>0;_unlocking--){
				int _unlockingValue=br.ReadInt32();
				unlocking.Add(_unlockingValue);
			}
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
