/*
 * Holds one record of an Int32 id and a flat list of Int32 consumption values, read by
 * readFromBytes as the id, an Int16 count, then that many values; parse only forwards to parseExt.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    public class ConfigEquipInheritanceVO : ConfigVOBase
    {
        public int id;
        public List<int> consumption;
        
        public void readFromBytes(BinaryReader br)
        {
			id = br.ReadInt32();
			consumption = new List<int>();
			var consumptionLen = br.ReadInt16();
			for (var i = 0;i<consumptionLen;i++) {
				var item = br.ReadInt32();
				consumption.Add(item);
			}
			
        }
        
		public void parse() {
			parseExt();
		}
		/** 扩展解析 (请将代码写到这里) */
		private void parseExt()
		{
		}
	}
	
	
}
