/*
 * Holds one refining record of an id and two tables of integer rows, weight and currency, read in
 * that order from a binary stream. getItemMatCount returns an amount from the weight table.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    public class ConfigEquipRefiningConsumptionVO : ConfigVOBase
    {
        public int id;
        public List<List<int>> weight;
        public List<List<int>> currency;
        
        public void readFromBytes(BinaryReader br)
        {
			id = br.ReadInt32();
			weight = new List<List<int>>();
			var weightLen = br.ReadInt16();
			for (var i = 0;i<weightLen;i++) {
				var item = new List<int>();
				weight.Add(item);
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
			// Both bounds are checked, so any index outside the rows returns 0; for a row [4, 2]
			// at that index the result is 2. The row itself still needs at least two values.
			if (index >= 0 && weight.Count > index)
			{
				return weight[index][1];
			}

			return 0;
		}
		//end
	}
	
	
}
