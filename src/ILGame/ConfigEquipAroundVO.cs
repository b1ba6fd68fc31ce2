/*
 * Holds one record with an ID, a table of integer reward rows and an Int32 probability, read in
 * that order from a binary stream by readFromBytes.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    /** 装备绕过重复概率表ezs_equip_around.xls */
    public class ConfigEquipAroundVO : ConfigVOBase
    {
        public int ID;
        public List<List<int>> randomReward;
        public int probability;
        
        public void readFromBytes(BinaryReader br)
        {
			ID = br.ReadInt32();
			randomReward = new List<List<int>>();
			// Rows are stored as an Int16 count, each row with its own Int16 count of Int32
			// values; a count of zero yields an empty list.
			var randomRewardLen = br.ReadInt16();
			for (var i = 0;i<randomRewardLen;i++) {
				var item = new List<int>();
				randomReward.Add(item);
				var itemLen = br.ReadInt16();
				for (var j = 0;j<itemLen;j++) {
					var item2 = br.ReadInt32();
					item.Add(item2);
				}
			}
			probability = br.ReadInt32();
			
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
