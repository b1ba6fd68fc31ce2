/*
 * Holds one upgrade record: an id, material and currency tables of integer rows, then success and
 * fetch as Int32, read in that order by readFromBytes. getItemMatCount reads material amounts from
 * the filled table.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    public class ConfigEquipUpgradeVO : ConfigVOBase
    {
        public int id;
        public List<List<int>> necesMaterials;
        public List<List<int>> currency;
        public int success;
        public int fetch;
        
        public void readFromBytes(BinaryReader br)
        {
			id = br.ReadInt32();
			necesMaterials = new List<List<int>>();
			var necesMaterialsLen = br.ReadInt16();
			for (var i = 0;i<necesMaterialsLen;i++) {
				var item = new List<int>();
				necesMaterials.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			currency = new List<List<int>>();
			var currencyLen = br.ReadInt16();
			for (var i = 0;i<currencyLen;i++) {
				var item = new List<int>();
				currency.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			success = br.ReadInt32();
			fetch = br.ReadInt32();
			
			
        }
        
		public void parse() {
			parseExt();
		}
		/** 扩展解析 (请将代码写到这里) */
		private void parseExt()
		{
		}
		
		//begin
		public int getItemMatCount(int index)
		{
			// Returns the second value of the material row at index, and 0 once index reaches the
			// row count. Only the upper bound is checked, so a negative index throws
			// ArgumentOutOfRangeException, unlike the refining table's version.
			if (necesMaterials.Count > index)
			{
				return necesMaterials[index][1];
			}
			return 0;
		}
		//end
	}
	
	
}
