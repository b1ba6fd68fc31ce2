/*
 * Loads one record from a binary stream in a fixed order. The order is ID, then two Int16-counted
 * lists of Int32 (needMoney, then change), then needLevel, sort and name as Int32.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigAttributePointVO : ConfigVOBase{
		public int ID;
		public List<int> needMoney;
		public List<int> change;
		public int needLevel;
		public int sort;
		public int name;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				ID = br.ReadInt32();
				needMoney = new List<int>();
				// A count of 2 followed by the Int32 values 10 and 20 gives needMoney [10, 20] and
				// uses 10 bytes. A count of zero or less leaves the list empty.
				for(int _needMoney = br.ReadInt16();_needMoney>0;_needMoney--){
				int _needMoneyValue=br.ReadInt32();
				needMoney.Add(_needMoneyValue);
			}
				change = new List<int>();
				for(int _change = br.ReadInt16();_change>0;_change--){
				int _changeValue=br.ReadInt32();
				change.Add(_changeValue);
			}
				needLevel = br.ReadInt32();
				sort = br.ReadInt32();
				name = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
