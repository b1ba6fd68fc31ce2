/*
 * Holds one record of an ID, an Int32 number and a table of integer reward rows, read in that
 * order by readFromBytes; parse only forwards to parseExt.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    /** 装备保底ezs_equip_guarantee.xls */
    public class ConfigEquipGuaranteeVO : ConfigVOBase
    {
        public int ID;
        public int number;
        public List<List<int>> reward;
        
        public void readFromBytes(BinaryReader br)
        {
			ID = br.ReadInt32();
			number = br.ReadInt32();
			reward = new List<List<int>>();
			// An Int16 row count precedes the rows, and each row carries its own Int16 count of
			// Int32 values.
			var rewardLen = br.ReadInt16();
			for (var i = 0;i<rewardLen;i++) {
				var item = new List<int>();
				reward.Add(item);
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
	}
	
	
}
