/*
 * Reads id, petQuality, level and exp as Int32, then upgradeCost as an Int16 count followed by
 * that many Int32 values. A count of zero or less leaves upgradeCost empty.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigCharacterLevelVO : ConfigVOBase{
		public int id;
		public int petQuality;
		public int level;
		public int exp;
		public List<int> upgradeCost;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				petQuality = br.ReadInt32();
				level = br.ReadInt32();
				exp = br.ReadInt32();
				upgradeCost = new List<int>();
				for(int _upgradeCost = br.ReadInt16();_upgradeCost>0;_upgradeCost--){
				int _upgradeCostValue=br.ReadInt32();
				upgradeCost.Add(_upgradeCostValue);
			}
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
