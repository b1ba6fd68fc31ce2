/*
 * Holds one pet replacement recipe read from a binary stream and offers lookups over its pair
 * lists. readFromBytes reads ints, nested and flat 16-bit counted int lists and two one-byte
 * booleans in a fixed order. GetPetList and getItemMatList take the even positions of one inner
 * list of compoundPet or compound, and getItemMatCount reads position 1 of a compound entry; all
 * three need readFromBytes to have run first, since the lists are null before it.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetReplacementVO : ConfigVOBase
	{
		public int id;// 1 唯一编号
		public int index;// 2 替换类型
		public List<List<int>> compoundPet;// 3 所需宠物ID组 PS：[[id1,所需数量],[id2,所需数量]]
		public List<List<int>> compoundPetShow1;// 4 所需宠物形象 PS：[[id1,不可替换标记],[id2,不可替换标记]]
		public List<List<int>> compoundPetShow2;// 5 所需宠物形象 PS：[[id1,不可替换标记],[id2,不可替换标记]]
		public int petMilitary;// 6 星级需求
		public List<int> petLevel;// 7 等级需求
		public int petAptitude;// 8 资质需求
		public List<List<int>> compound;// 9 所需物品Id PS：[[id，数量]]
		public List<List<int>> AdditionalSacrifices;// 10附加牺牲宠物需求
		public int SacrificeProbability;// 11牺牲宠物触发概率
		public List<int> compoundName;// 12 所需物品名称Id PS：[宠物1Id，宠物2Id]].
		public List<int> compoundItem;// 13 所需物品Id PS：[[Id，数量]] 左边的宠物ID下标和前面的compoundPet一致
		public List<int> getLib;// 14 可获取途径 PS：[[id1],[id2]]
		public int getSuccess;// 15 点击前往宠物招募跳转内容
		public bool isShow;// 17 宠物是否显示
		public bool isLimited;// 18 是等级系列
		/// <summary>
		/// Buffer created on the first GetPetList call and cleared on each later call; it is the
		/// very list GetPetList returns.
		/// </summary>
		private List<int> m_petIds;
		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32(); // 1 唯一编号
			index = br.ReadInt32(); // 2 替换类型
			compoundPet = new List<List<int>>();
			int len_compoundPet = (int)br.ReadInt16();
			for (int i_compoundPet = 0; i_compoundPet < len_compoundPet; i_compoundPet ++)
			{
				List<int> var_compoundPet = new List<int>();
				compoundPet.Add(var_compoundPet);
				int len_compoundPet_0 = (int)br.ReadInt16();
				for (int i_compoundPet_0 = 0; i_compoundPet_0 < len_compoundPet_0; i_compoundPet_0 ++)
				{
					int var_compoundPet_0 = br.ReadInt32();
					var_compoundPet.Add(var_compoundPet_0);
				}
			}
			compoundPetShow1 = new List<List<int>>();
			int len_compoundPetShow1 = (int)br.ReadInt16();
			for (int i_compoundPetShow1 = 0; i_compoundPetShow1 < len_compoundPetShow1; i_compoundPetShow1 ++)
			{
				List<int> var_compoundPetShow1 = new List<int>();
				compoundPetShow1.Add(var_compoundPetShow1);
				int len_compoundPetShow1_0 = (int)br.ReadInt16();
				for (int i_compoundPetShow1_0 = 0; i_compoundPetShow1_0 < len_compoundPetShow1_0; i_compoundPetShow1_0 ++)
				{
					int var_compoundPetShow1_0 = br.ReadInt32();
					var_compoundPetShow1.Add(var_compoundPetShow1_0);
				}
			}
			compoundPetShow2 = new List<List<int>>();
			int len_compoundPetShow2 = (int)br.ReadInt16();
			for (int i_compoundPetShow2 = 0; i_compoundPetShow2 < len_compoundPetShow2; i_compoundPetShow2 ++)
			{
				List<int> var_compoundPetShow2 = new List<int>();
				compoundPetShow2.Add(var_compoundPetShow2);
				int len_compoundPetShow2_0 = (int)br.ReadInt16();
				for (int i_compoundPetShow2_0 = 0; i_compoundPetShow2_0 < len_compoundPetShow2_0; i_compoundPetShow2_0 ++)
				{
					int var_compoundPetShow2_0 = br.ReadInt32();
					var_compoundPetShow2.Add(var_compoundPetShow2_0);
				}
			}
			petMilitary = br.ReadInt32(); // 6 星级需求
			petLevel = new List<int>();
			int len_petLevel = (int)br.ReadInt16();
			for (int i_petLevel = 0; i_petLevel < len_petLevel; i_petLevel ++)
			{
				int var_petLevel = br.ReadInt32();
				petLevel.Add(var_petLevel);
			}
			petAptitude = br.ReadInt32(); // 8 资质需求
			compound = new List<List<int>>();
			int len_compound = (int)br.ReadInt16();
			for (int i_compound = 0; i_compound < len_compound; i_compound ++)
			{
				List<int> var_compound = new List<int>();
				compound.Add(var_compound);
				int len_compound_0 = (int)br.ReadInt16();
				for (int i_compound_0 = 0; i_compound_0 < len_compound_0; i_compound_0 ++)
				{
					int var_compound_0 = br.ReadInt32();
					var_compound.Add(var_compound_0);
				}
			}
			AdditionalSacrifices = new List<List<int>>();
			int len_AdditionalSacrifices = (int)br.ReadInt16();
			for (int i_AdditionalSacrifices = 0; i_AdditionalSacrifices < len_AdditionalSacrifices; i_AdditionalSacrifices ++)
			{
				List<int> var_AdditionalSacrifices = new List<int>();
				AdditionalSacrifices.Add(var_AdditionalSacrifices);
				int len_AdditionalSacrifices_0 = (int)br.ReadInt16();
				for (int i_AdditionalSacrifices_0 = 0; i_AdditionalSacrifices_0 < len_AdditionalSacrifices_0; i_AdditionalSacrifices_0 ++)
				{
					int var_AdditionalSacrifices_0 = br.ReadInt32();
					var_AdditionalSacrifices.Add(var_AdditionalSacrifices_0);
				}
			}
			// SacrificeProbability and getSuccess have no column comment, but each still takes a
			// 32-bit slot at its point in the stream.
			SacrificeProbability = br.ReadInt32();
			compoundName = new List<int>();
			int len_compoundName = (int)br.ReadInt16();
			for (int i_compoundName = 0; i_compoundName < len_compoundName; i_compoundName ++)
			{
				int var_compoundName = br.ReadInt32();
				compoundName.Add(var_compoundName);
			}
			compoundItem = new List<int>();
			int len_compoundItem = (int)br.ReadInt16();
			for (int i_compoundItem = 0; i_compoundItem < len_compoundItem; i_compoundItem ++)
			{
				int var_compoundItem = br.ReadInt32();
				compoundItem.Add(var_compoundItem);
			}
			getLib = new List<int>();
			int len_getLib = (int)br.ReadInt16();
			for (int i_getLib = 0; i_getLib < len_getLib; i_getLib ++)
			{
				int var_getLib = br.ReadInt32();
				getLib.Add(var_getLib);
			}
			getSuccess = br.ReadInt32();
			// Both flags are one byte each and close the row.
			isShow = br.ReadBoolean(); // 17 宠物是否显示
			isLimited = br.ReadBoolean(); // 18 是等级系列
		}

		public void parse()
		{
			parseExt();
		}
		/// <summary>
		/// Returns the values at positions 0, 2, 4 and on of compoundPet[_index]; for example [101,
		/// 2, 102, 1] gives [101, 102]. The same list instance comes back on every call and is
		/// cleared by the next one, so a caller that keeps a result must copy it. An _index at or
		/// past Count gives an empty list; _index must be zero or more, since the Count check
		/// passes for a negative index and the indexer then throws.
		/// </summary>
		public List<int> GetPetList(int _index)
		{
			// 复用，避免GC
			if (m_petIds == null)
			{
				m_petIds = new List<int>();
			}
			m_petIds.Clear();
			if (compoundPet.Count > _index)
			{
				// Stepping by 2 skips the value after each id; an odd-length inner list still has
				// its last value taken.
				for (int i = 0; i < compoundPet[_index].Count;i+=2)
				{
					int petID = compoundPet[_index][i];
					m_petIds.Add(petID);
				}
			}
			
			return m_petIds;
		}
		/// <summary>
		/// Same stride-2 walk over compound, but a new list is built each call, so the result can
		/// be kept; for example compound[0] = [500, 3, 501, 1] gives [500, 501], and an index at or
		/// past Count gives an empty list.
		/// </summary>
		public List<int> getItemMatList(int index)
		{
			List<int> itemIDlist = new List<int>();
			if (compound.Count > index)
			{
				for (int i = 0; i < compound[index].Count; i+=2)
				{
					int itemID = compound[index][i];
					itemIDlist.Add(itemID);
				}
			}
			return itemIDlist;
		}
		/// <summary>
		/// Returns position 1 of compound[index], the value paired with the first id only; with
		/// [500, 3, 501, 1] it returns 3 and ignores 1. An index at or past Count gives 0, and an
		/// inner list shorter than two entries makes the indexer throw.
		/// </summary>
		public int getItemMatCount(int index)
		{
			if (compound.Count > index)
			{
				int itemCount = compound[index][1];
				return itemCount;
			}
			return 0;
		}
		void parseExt()
		{
		}
	}
}
