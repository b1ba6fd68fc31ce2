/*
 * Holds one build recipe record read from a binary stream: an id, a flat list of type values, a
 * description id, two tables of integer rows for materials and currency, then two Int32 fields.
 * getItemMatCount looks up a material amount once readFromBytes has filled the table.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    /** 装备打造表zsj_equipbuild.xls */
    public class ConfigEquipBuildVO : ConfigVOBase
    {
        public int id;
        public List<int> type;
        public int typeDescription;
        public List<List<int>> necesMaterials;
        public List<List<int>> currency;
        public int successfullyObtained;
        public int use;
        
        public void readFromBytes(BinaryReader br)
        {
			id = br.ReadInt32();
			type = new List<int>();
			// A flat list is an Int16 count followed by that many Int32 values, with no per-row
			// counts.
			var typeLen = br.ReadInt16();
			for (var i = 0;i<typeLen;i++) {
				var item = br.ReadInt32();
				type.Add(item);
			}
			typeDescription = br.ReadInt32();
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
			successfullyObtained = br.ReadInt32();
			use = br.ReadInt32();
			
			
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
			// Returns the second value of the material row at index, so a row [7, 3] gives 3, and
			// returns 0 when index is past the end. Only the upper bound is checked, so a negative
			// index throws, as does a row with fewer than two values.
			if (necesMaterials.Count > index)
			{
				return necesMaterials[index][1];
			}
			return 0;
		}
		//end
	}
	
	
}
