/*
 * Holds one pet equipment row and fills it from a binary stream. readFromBytes reads nine ints, a
 * counted useLevel list, two ints, the factionName string, three ints, three one-byte booleans,
 * the haveAccess string and three closing ints; every read is positional, so this order is the
 * file layout.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetEquipVO : ConfigVOBase
	{
		public int id;// 1 编号
		public int name;// 2 名称
		public int itemQuality;// 3 品质
		public int equipGroup;// 4 装备组
		public int icon;// 5 图标
		public int description;// 6 描述
		public int equipUseFor;// 7 装备部位
		public int equipIndex;// 8 装备套装栏位
		public int type;// 9 装备位编号
		public List<int> useLevel;// 10 装备阶数
		public int category;// 11 属性
		/// <summary>
		/// PetlistID has no column comment but still takes a 32-bit slot between category and
		/// factionName.
		/// </summary>
		public int PetlistID;
		public string factionName;// 13 英文名
		public int argument;// 14 参数
		public int messageProbability;// 15 获取概率
		public int message;// 16 获取途径
		public bool isShow;// 17 是否展示
		public bool isExchange;// 18 是否可兑换
		public bool isThesaurus;// 19 是否入库
		public string haveAccess;// 20 存放的仓库
		public int equipUseFor1;// 21 排序用
		public int typeName;// 22 类型
		/// <summary>
		/// OpenWindow is the last value of the row, so its read must stay last.
		/// </summary>
		public int OpenWindow;

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32(); // 1 编号
			name = br.ReadInt32(); // 2 名称
			itemQuality = br.ReadInt32(); // 3 品质
			equipGroup = br.ReadInt32(); // 4 装备组
			icon = br.ReadInt32(); // 5 图标
			description = br.ReadInt32(); // 6 描述
			equipUseFor = br.ReadInt32(); // 7 装备部位
			equipIndex = br.ReadInt32(); // 8 装备套装栏位
			type = br.ReadInt32(); // 9 装备位编号
			useLevel = new List<int>();
			int len_useLevel = (int)br.ReadInt16();
			for (int i_useLevel = 0; i_useLevel < len_useLevel; i_useLevel ++)
			{
				int var_useLevel = br.ReadInt32();
				useLevel.Add(var_useLevel);
			}
			category = br.ReadInt32(); // 11 属性
			PetlistID = br.ReadInt32();
			int factionName_length = (int)br.ReadInt16();
			byte[] factionName_bytes = br.ReadBytes(factionName_length);
			factionName = System.Text.Encoding.UTF8.GetString(factionName_bytes); // 13 英文名
			argument = br.ReadInt32(); // 14 参数
			messageProbability = br.ReadInt32(); // 15 获取概率
			message = br.ReadInt32(); // 16 获取途径
			// ReadBoolean takes one byte and any nonzero byte gives true, so these three flags
			// take 3 bytes in total, not 12.
			isShow = br.ReadBoolean(); // 17 是否展示
			isExchange = br.ReadBoolean(); // 18 是否可兑换
			isThesaurus = br.ReadBoolean(); // 19 是否入库
			int haveAccess_length = (int)br.ReadInt16();
			byte[] haveAccess_bytes = br.ReadBytes(haveAccess_length);
			haveAccess = System.Text.Encoding.UTF8.GetString(haveAccess_bytes); // 20 存放的仓库
			equipUseFor1 = br.ReadInt32(); // 21 排序用
			typeName = br.ReadInt32(); // 22 类型
			OpenWindow = br.ReadInt32();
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
