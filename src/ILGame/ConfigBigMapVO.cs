/*
 * Reads one map record: id and mapId, then the area table as rows of Int32 values, then isHuge and
 * name as Int32.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBigMapVO : ConfigVOBase{
		public int id;
		public int mapId;
		public List<List<int>> area;
		public int isHuge;
		public int name;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				mapId = br.ReadInt32();
				area = new List<List<int>>();
				// Each area row carries its own Int16 count, so rows can differ in length. A row
				// count of 0 leaves area empty but still consumes the two count bytes.
				for(int _area = br.ReadInt16();_area>0;_area--){
				List<int> _areaValue=new List<int>(); ;
				area.Add(_areaValue);
				for(int _area2 = br.ReadInt16();_area2>0;_area2--){
				int _areaValue2=br.ReadInt32();
				_areaValue.Add(_areaValue2);
			}
			}
				isHuge = br.ReadInt32();
				name = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
