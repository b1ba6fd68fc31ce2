/*
 * Holds one pet bond row: id and group, a flat needPet list, a nested items list and the attribute
 * view number, read by readFromBytes in that order.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetFetterVO : ConfigVOBase
	{
		public int id;// 1 唯一编号
		public int combination;// 2 宠组
		public List<int> needPet;// 5 通过宠物类型获得对应的宠物ID
		public List<List<int>> items;// 4 物品类型和数量
		public int attriView;// 7 羁绊属性

		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32(); // 1 唯一编号
			combination = br.ReadInt32(); // 2 宠组
			needPet = new List<int>();
			int len_needPet = (int)br.ReadInt16();
			for (int i_needPet = 0; i_needPet < len_needPet; i_needPet ++)
			{
				int var_needPet = br.ReadInt32();
				needPet.Add(var_needPet);
			}
			// The stream follows these reads, needPet then items, whatever column numbers the
			// field comments carry.
			items = new List<List<int>>();
			int len_items = (int)br.ReadInt16();
			for (int i_items = 0; i_items < len_items; i_items ++)
			{
				List<int> var_items = new List<int>();
				items.Add(var_items);
				int len_items_0 = (int)br.ReadInt16();
				for (int i_items_0 = 0; i_items_0 < len_items_0; i_items_0 ++)
				{
					int var_items_0 = br.ReadInt32();
					var_items.Add(var_items_0);
				}
			}
			attriView = br.ReadInt32(); // 7 羁绊属性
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
