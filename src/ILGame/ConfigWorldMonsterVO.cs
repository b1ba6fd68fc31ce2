/*
 * Builds one config record from a binary stream: two Int32 fields, then two flat integer lists
 * that each start with an Int16 count. parse is an empty hook.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigWorldMonsterVO : ConfigVOBase
	{
		public int monsterId;
		public int unlockConditions;
		public List<int> refreshTime;
		public List<int> showReward;

		public void readFromBytes(BinaryReader br)
		{
			monsterId = br.ReadInt32();
			unlockConditions = br.ReadInt32();
			refreshTime = new List<int>();
			// The count is read once, in the loop initializer; a count of 0 or less leaves
			// refreshTime empty.
			for (int j = br.ReadInt16(), k = 0; k < j; k++)
			{
				int refreshTimeValue = br.ReadInt32();
				refreshTime.Add(refreshTimeValue);
			}
			showReward = new List<int>();
			for (int j = br.ReadInt16(), k = 0; k < j; k++)
			{
				int showRewardValue = br.ReadInt32();
				showReward.Add(showRewardValue);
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
