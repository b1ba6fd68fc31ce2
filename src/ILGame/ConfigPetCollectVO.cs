/*
 * Holds one pet collection row: five 32-bit ints followed by a nested items list, read by
 * readFromBytes in that order.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;
namespace ILGame
{
	public class ConfigPetCollectVO : ConfigVOBase
	{
		public int id;// 1 唯一编号
		public int title;// 2 图鉴名称
		public int quantity;// 3 数量条件
		public int attriView;// 4 图鉴属性
		public int titleId;// 5 称谓id
		public List<List<int>> items;// 8 通过宠物类型获得对应的宠物ID

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32(); // 1 唯一编号
			title = br.ReadInt32(); // 2 图鉴名称
			quantity = br.ReadInt32(); // 3 数量条件
			attriView = br.ReadInt32(); // 4 图鉴属性
			titleId = br.ReadInt32(); // 5 称谓id
			// items is a 16-bit outer count, then for each inner list its own 16-bit count and
			// 32-bit values; for example outer 2, inner 2 with a, b, then inner 1 with c gives
			// [[a, b], [c]].
			items = new List<List<int>>();
			int len_items = (int)br.ReadInt16();
			for (int i_items = 0; i_items < len_items; i_items++)
			{
				List<int> var_items = new List<int>();
				items.Add(var_items);
				int len_items_0 = (int)br.ReadInt16();
				for (int i_items_0 = 0; i_items_0 < len_items_0; i_items_0++)
				{
					int var_items_0 = br.ReadInt32();
					var_items.Add(var_items_0);
				}
			}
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
