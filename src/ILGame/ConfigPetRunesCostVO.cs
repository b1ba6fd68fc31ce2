/*
 * Holds one rune slot cost row: an id, a 16-bit counted list of item ids, then two ints, read by
 * readFromBytes in that order.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetRunesCostVO : ConfigVOBase
	{
		public int id;// 1 唯一编号
		public List<int> itemId;// 3 宠物符文栏位开启时道具
		public int itemIdCrit;// 5 宠物符文栏位开启时道具-重击类型
		public int critItemId;// 6 重击类型道具ID
		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32(); // 1 唯一编号
			// itemId is rebuilt on each read and is empty, not null, when its count is 0.
			itemId = new List<int>();
			int len_itemId = (int)br.ReadInt16();
			for (int i_itemId = 0; i_itemId < len_itemId; i_itemId ++)
			{
				int var_itemId = br.ReadInt32();
				itemId.Add(var_itemId);
			}
			itemIdCrit = br.ReadInt32(); // 5 宠物符文栏位开启时道具-重击类型
			critItemId = br.ReadInt32(); // 6 重击类型道具ID
		}
		
		public void parse()
		{
			parseExt();
		}
		void parseExt()
		{
		}
	}
}
