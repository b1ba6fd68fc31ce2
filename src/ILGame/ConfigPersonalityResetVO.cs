/*
 * Holds one personality reset row of seven 32-bit integers read by readFromBytes in declaration
 * order; the layout has no counts or strings, so each row takes exactly 28 bytes.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
	public class ConfigPersonalityResetVO : ConfigVOBase
	{
		public int id;// 1 编号
		public int petQuality;// 2 宠物品质
		public int personalityType;// 3 性格类型
		public int consumingPets;// 4 消耗宠物类型
		public int petRating;// 5 宠物评分
		public int quantityConsumed;// 6 消耗数量
		public int personalityWeight;// 7 性格重置权重

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32(); // 1 编号
			petQuality = br.ReadInt32(); // 2 宠物品质
			personalityType = br.ReadInt32(); // 3 性格类型
			consumingPets = br.ReadInt32(); // 4 消耗宠物类型
			petRating = br.ReadInt32(); // 5 宠物评分
			quantityConsumed = br.ReadInt32(); // 6 消耗数量
			personalityWeight = br.ReadInt32(); // 7 性格重置权重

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
