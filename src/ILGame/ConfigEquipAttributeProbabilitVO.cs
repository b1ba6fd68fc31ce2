/*
 * Holds one record of an id, a table of integer interval rows, and two Int32 values, numerical and
 * weight, read by readFromBytes in that order from a binary stream.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    /** 属性概率ezs_equip_AttributeProbabilit.xls */
    public class ConfigEquipAttributeProbabilitVO : ConfigVOBase
    {
        public int id;
        public List<List<int>> interval;
        public int numerical;
        public int weight;
        
        public void readFromBytes(BinaryReader br)
        {
			id = br.ReadInt32();
			interval = new List<List<int>>();
			var intervalLen = br.ReadInt16();
			for (var i = 0;i<intervalLen;i++) {
				var item = new List<int>();
				interval.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			// These two scalars follow directly after the last interval row, so the table's counts
			// must be exact for them to land correctly.
			numerical = br.ReadInt32();
			weight = br.ReadInt32();
			
			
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
