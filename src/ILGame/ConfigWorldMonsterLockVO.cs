/*
 * Builds one config record from a binary stream: two Int32 fields, then a two-level integer list.
 * parse is an empty hook.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigWorldMonsterLockVO : ConfigVOBase
	{
		public int mapGroup;
		public int unlockRequirements;
		public List<List<int>> monsterWeight;

		public void readFromBytes(BinaryReader br)
		{
			mapGroup = br.ReadInt32();
			unlockRequirements = br.ReadInt32();
			monsterWeight = new List<List<int>>();
			// Outer Int16 row count; each row has its own Int16 count followed by Int32 values.
			// Rows may differ in length.
			for (int i = br.ReadInt16(), k = 0; k < i; k++)
			{
				List<int> monsterWeightList = new List<int>();
				monsterWeight.Add(monsterWeightList);
				for (int j = br.ReadInt16(), m = 0; m < j; m++)
				{
					int monsterWeightValue = br.ReadInt32();
					monsterWeightList.Add(monsterWeightValue);
				}
			}
		}

		public void parse()
		{
			parseExt();
		}

		//解析判断
		private void parseExt()
		{
		}
	}
}
