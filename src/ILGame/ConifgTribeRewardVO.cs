/*
 * Builds one reward config record from a binary stream. The stream holds two Int32 fields, one
 * flat integer list and two nested integer lists, followed by a final Int32. parse is an empty
 * hook.
 */
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConifgTribeRewardVO : ConfigVOBase
	{
		public int id;
		public int force;
		public List<int> ranking;
		public List<List<int>> rewardshow;
		public List<List<int>> reward;
		public int rewardname;

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32();
			force = br.ReadInt32();
			ranking = new List<int>();
			// A flat list: one Int16 count, then that many Int32 values.
			for (int j = br.ReadInt16(), k = 0; k < j; k++)
			{
				int rankingValue = br.ReadInt32();
				ranking.Add(rankingValue);
			}
			rewardshow = new List<List<int>>();
			// Nested lists: an Int16 row count, then for each row an Int16 count and its Int32
			// values. For example, the stream 1 | 2,5,9 gives [[5,9]].
			for (int i = br.ReadInt16(), k = 0; k < i; k++)
			{
				List<int> rewardshowList = new List<int>();
				rewardshow.Add(rewardshowList);
				for (int j = br.ReadInt16(), m = 0; m < j; m++)
				{
					int rewardshowValue = br.ReadInt32();
					rewardshowList.Add(rewardshowValue);
				}
			}
			reward = new List<List<int>>();
			for (int i = br.ReadInt16(), k = 0; k < i; k++)
			{
				List<int> rewardList = new List<int>();
				reward.Add(rewardList);
				for (int j = br.ReadInt16(), m = 0; m < j; m++)
				{
					int rewardValue = br.ReadInt32();
					rewardList.Add(rewardValue);
				}
			}
			rewardname = br.ReadInt32();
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
