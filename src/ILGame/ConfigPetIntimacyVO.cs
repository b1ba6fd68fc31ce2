/*
 * Holds one intimacy row: id, pet quality and limit as ints, then a flat ItemID list and a nested
 * Effect list, read by readFromBytes in that order.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetIntimacyVO : ConfigVOBase
	{
		public int ID;// 1 编号
		public int petQuality;// 2 宠物品质
		public int Upperlimit;// 3 亲密度上限 当达到亲密度上限的时候品质达到第二档
		public List<int> ItemID;// 4 道具ID
		public List<List<int>> Effect;// 5 提供亲密度上限

		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			ID = br.ReadInt32(); // 1 编号
			petQuality = br.ReadInt32(); // 2 宠物品质
			Upperlimit = br.ReadInt32(); // 3 亲密度上限 当达到亲密度上限的时候品质达到第二档
			ItemID = new List<int>();
			int len_ItemID = (int)br.ReadInt16();
			for (int i_ItemID = 0; i_ItemID < len_ItemID; i_ItemID ++)
			{
				int var_ItemID = br.ReadInt32();
				ItemID.Add(var_ItemID);
			}
			// Effect ends the row; its outer 16-bit count and every inner count must be consumed,
			// or the next row would start inside this one.
			Effect = new List<List<int>>();
			int len_Effect = (int)br.ReadInt16();
			for (int i_Effect = 0; i_Effect < len_Effect; i_Effect ++)
			{
				List<int> var_Effect = new List<int>();
				Effect.Add(var_Effect);
				int len_Effect_0 = (int)br.ReadInt16();
				for (int i_Effect_0 = 0; i_Effect_0 < len_Effect_0; i_Effect_0 ++)
				{
					int var_Effect_0 = br.ReadInt32();
					var_Effect.Add(var_Effect_0);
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
