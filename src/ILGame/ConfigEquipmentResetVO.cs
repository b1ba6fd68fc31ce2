/*
 * Holds one reset record made only of Int32 scalars and Int16-counted flat lists, read in
 * declaration order by readFromBytes. The helpers treat the first entry of propertyReset, eifReset
 * and ResetPrice as a key and the second entry as its amount.
 */
using System.Collections.Generic;
using System.IO;
using Sirenix.OdinInspector;

namespace ILGame
{
    /** 物品回溯ezs_equipment_reset.xls */
    public class ConfigEquipmentResetVO : ConfigVOBase
    {
        public int ID;
        public List<int> treeIndex;
        public int type1;
        public int type2;
        public int equipmentLib;
        public int propertyWeight;
        public List<int> propertyReset;
        public int eifWeight;
        public List<int> eifReset;
        public List<int> ResetPrice;
        public int isUse;
        public List<int> item;
        
        public void readFromBytes(BinaryReader br)
        {
			ID = br.ReadInt32();
			treeIndex = new List<int>();
			var treeIndexLen = br.ReadInt16();
			for (var i = 0;i<treeIndexLen;i++) {
				var item = br.ReadInt32();
				treeIndex.Add(item);
			}
			type1 = br.ReadInt32();
			type2 = br.ReadInt32();
			equipmentLib = br.ReadInt32();
			propertyWeight = br.ReadInt32();
			propertyReset = new List<int>();
			var propertyResetLen = br.ReadInt16();
			for (var i = 0;i<propertyResetLen;i++) {
				var item = br.ReadInt32();
				propertyReset.Add(item);
			}
			eifWeight = br.ReadInt32();
			eifReset = new List<int>();
			var eifResetLen = br.ReadInt16();
			for (var i = 0;i<eifResetLen;i++) {
				var item = br.ReadInt32();
				eifReset.Add(item);
			}
			ResetPrice = new List<int>();
			var ResetPriceLen = br.ReadInt16();
			for (var i = 0;i<ResetPriceLen;i++) {
				var item = br.ReadInt32();
				ResetPrice.Add(item);
			}
			isUse = br.ReadInt32();
			item = new List<int>();
			// The loop variable is item2 because a local named item would hide the field being
			// filled.
			var itemLen = br.ReadInt16();
			for (var i = 0;i<itemLen;i++) {
				var item2 = br.ReadInt32();
				item.Add(item2);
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
		public List<int> getItemMatList(int index)
		{
			// Checks the keys in the order propertyReset, eifReset, ResetPrice, and the first
			// match wins. A match returns a new one-element list holding the key, so propertyReset
			// [3, 10] with index 3 gives [3]. With no match, it returns the item field itself
			// rather than a copy. All three lists need at least one entry.
			if (index == propertyReset[0])
			{
				var l = new List<int>();
				l.Add(propertyReset[0]);
				return l;
			}else if (index == eifReset[0])
			{
				var l = new List<int>();
				l.Add(eifReset[0]);
				return l;
			}else if (index == ResetPrice[0])
			{
				var l = new List<int>();
				l.Add(ResetPrice[0]);
				return l;
			}
			return item;
		}
		public int getItemMatCount(int index)
		{
			// Uses the same key order and returns the matched list's second entry, so
			// propertyReset [3, 10] with index 3 gives 10. It returns 1 when nothing matches.
			if (index == propertyReset[0])
			{
				return propertyReset[1];
			}
			else if (index == eifReset[0])
			{
				return eifReset[1];
			}
			else if (index == ResetPrice[0])
			{
				return ResetPrice[1];
			}
			return 1;
		}
		//end
	}
	
	
}
