/*
 * Holds one pet action display row and fills it from a binary stream: two ints, a length-prefixed
 * UTF-8 icon name, two ints, a counted price list, an int and a counted attackType list, in that
 * order.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetAttackShowVO : ConfigVOBase
	{
		public int ID;// 1 唯一编号
		public int name;// 3 名称
		public string icon_petattack;// 4 动作图标
		public int isUse;// 5 是否使用中
				public int Show; // 6 优惠价格显示
		public List<int> price;// 7 价格
		public int animation;// 8 动画展示
		public List<int> attackType;// 9 动作类型

		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			ID = br.ReadInt32(); // 1 唯一编号
			name = br.ReadInt32(); // 3 名称
			int icon_petattack_length = (int)br.ReadInt16();
			byte[] icon_petattack_bytes = br.ReadBytes(icon_petattack_length);
			icon_petattack = System.Text.Encoding.UTF8.GetString(icon_petattack_bytes); // 4 动作图标
			isUse = br.ReadInt32(); // 5 是否使用中
			// Show sits between isUse and the price count; dropping or moving this read would make
			// the price count come from the wrong bytes.
			Show = br.ReadInt32();   //6 优惠价格显示
			price = new List<int>();
			int len_price = (int)br.ReadInt16();
			for (int i_price = 0; i_price < len_price; i_price ++)
			{
				int var_price = br.ReadInt32();
				price.Add(var_price);
			}
			animation = br.ReadInt32(); // 8 动画展示
			attackType = new List<int>();
			int len_attackType = (int)br.ReadInt16();
			for (int i_attackType = 0; i_attackType < len_attackType; i_attackType ++)
			{
				int var_attackType = br.ReadInt32();
				attackType.Add(var_attackType);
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
