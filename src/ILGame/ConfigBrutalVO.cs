/*
 * Reads one record of Int32 fields, a UTF-8 attriIcon string and the upgradeCost table of Int32
 * rows, followed by four more Int32 fields. The string and the table are length-prefixed, so their
 * sizes fix where each later field starts.
 */
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;


namespace ILGame
{
	public class ConfigBrutalVO : ConfigVOBase{
		public int id;
		public int type;
		public int belong;
		public int attriId;
		public int attriLevel;
		public string attriIcon;
		public int attriText;
		public int attriRatio;
		public List<List<int>> upgradeCost;
		public int upgradeCondition1;
		public int upgradeCondition1Text;
		public int upgradeCondition2;
		public int upgradeCondition2Text;

		// Read config from binary file
		public void readFromBytes(System.IO.BinaryReader br)
		{
				id = br.ReadInt32();
				type = br.ReadInt32();
				belong = br.ReadInt32();
				attriId = br.ReadInt32();
				attriLevel = br.ReadInt32();
				// attriIcon is an Int16 byte length followed by UTF-8 bytes, not a character
				// count; a length of 0 gives an empty string.
				int _attriIcon_count = br.ReadInt16();
				byte[] _attriIcon_byte = br.ReadBytes(_attriIcon_count);
				attriIcon = System.Text.Encoding.UTF8.GetString(_attriIcon_byte);
				attriText = br.ReadInt32();
				attriRatio = br.ReadInt32();
				upgradeCost = new List<List<int>>();
				// Example: 2 rows of 2 values each take 2+(2+8)+(2+8)=22 bytes before
				// upgradeCondition1.
				for(int _upgradeCost = br.ReadInt16();_upgradeCost>0;_upgradeCost--){
				List<int> _upgradeCostValue=new List<int>(); ;
				upgradeCost.Add(_upgradeCostValue);
				for(int _upgradeCost2 = br.ReadInt16();_upgradeCost2>0;_upgradeCost2--){
				int _upgradeCostValue2=br.ReadInt32();
				_upgradeCostValue.Add(_upgradeCostValue2);
			}
			}
				upgradeCondition1 = br.ReadInt32();
				upgradeCondition1Text = br.ReadInt32();
				upgradeCondition2 = br.ReadInt32();
				upgradeCondition2Text = br.ReadInt32();
		}

		// parse other fields
		public void parse(){
			parseExt();
		}

		private void parseExt(){}
	}
}
