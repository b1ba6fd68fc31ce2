/*
 * Static readonly integer codes 1 to 6, one per category, with no two the same.
 */
using UnityEngine;


namespace ILGame
{
	public class ConfigCategoryVO {
		public static readonly int coin = 1;
		public static readonly int pet = 2;
		public static readonly int equip = 3;
		public static readonly int item = 4;
		public static readonly int petEquip = 5;
		public static readonly int specificJewel = 6;
	}
}
