/*
 * Reads id, type and level as Int32, then the foundation table: an outer Int16 count gives the
 * rows, and each row's own Int16 count gives its Int32 values.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBraceletsVO : ConfigVOBase{
		public int id;
		public int type;
		public int level;
		public List<List<int>> foundation;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				type = br.ReadInt32();
				level = br.ReadInt32();
				foundation = new List<List<int>>();
				// Each inner list is added to foundation before it is filled, so a read that fails
				// partway leaves a partly filled last row in foundation.
				for(int _foundation = br.ReadInt16();_foundation>0;_foundation--){
				List<int> _foundationValue=new List<int>(); ;
				foundation.Add(_foundationValue);
				for(int _foundation2 = br.ReadInt16();_foundation2>0;_foundation2--){
				int _foundationValue2=br.ReadInt32();
				_foundationValue.Add(_foundationValue2);
			}
			}
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
