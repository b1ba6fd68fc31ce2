/*
 * Reads one guardian attribute record in a fixed order: seven Int32 fields, the three nested lists
 * RandomDropRank, consume and upConsume, then successRate and the nested list GreenFly. Each
 * nested list is an Int16 outer count followed by inner lists that carry their own Int16 count and
 * Int32 values. parse calls the empty parseExt.
 */
using System.Collections.Generic;

namespace ILGame
{
	public class ConfigFamilyGuardianAttributeVO:ConfigVOBase 
	{
		public int id;
		public int partId;
		public int partQuality;
		public int AttrType;
		public int Level;
		public int Cultures;
		public int AttrMax;
		public List<List<int>> RandomDropRank;
		public List<List<int>> consume;
		public List<List<int>> upConsume;
		public int successRate;
		public List<List<int>> GreenFly;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			partId = br.ReadInt32();
			partQuality = br.ReadInt32();
			AttrType = br.ReadInt32();
			Level = br.ReadInt32();
			Cultures = br.ReadInt32();
			AttrMax = br.ReadInt32();
			// RandomDropRank here is a nested list, unlike the flat RandomDropRank in
			// ConfigFamilyEliteMonsterDropVO, so the two layouts differ even though the name
			// matches.
			RandomDropRank = new List<List<int>>();
			int RandomDropRank_Length = br.ReadInt16();
			for (int i=0;i<RandomDropRank_Length;i++)
			{
				List<int> item_RandomDropRankIn = new List<int>();
				RandomDropRank.Add(item_RandomDropRankIn);
				int RandomDropRankIn_Length = br.ReadInt16();
				for (int j=0;j<RandomDropRankIn_Length;j++)
				{
					int item_RandomDropRank = br.ReadInt32();
					item_RandomDropRankIn.Add(item_RandomDropRank);
				}
			}
			consume = new List<List<int>>();
			int consume_Length = br.ReadInt16();
			for (int i=0;i<consume_Length;i++)
			{
				List<int> item_consumeIn = new List<int>();
				consume.Add(item_consumeIn);
				int consumeIn_Length = br.ReadInt16();
				for (int j=0;j<consumeIn_Length;j++)
				{
					int item_consume = br.ReadInt32();
					item_consumeIn.Add(item_consume);
				}
			}
			upConsume = new List<List<int>>();
			int upConsume_Length = br.ReadInt16();
			for (int i=0;i<upConsume_Length;i++)
			{
				List<int> item_upConsumeIn = new List<int>();
				upConsume.Add(item_upConsumeIn);
				int upConsumeIn_Length = br.ReadInt16();
				for (int j=0;j<upConsumeIn_Length;j++)
				{
					int item_upConsume = br.ReadInt32();
					item_upConsumeIn.Add(item_upConsume);
				}
			}
			// successRate sits between upConsume and GreenFly in the stream, so it is read only
			// after all of upConsume's inner lists.
			successRate = br.ReadInt32();
			GreenFly = new List<List<int>>();
			int GreenFly_Length = br.ReadInt16();
			for (int i=0;i<GreenFly_Length;i++)
			{
				List<int> item_GreenFlyIn = new List<int>();
				GreenFly.Add(item_GreenFlyIn);
				int GreenFlyIn_Length = br.ReadInt16();
				for (int j=0;j<GreenFlyIn_Length;j++)
				{
					int item_GreenFly = br.ReadInt32();
					item_GreenFlyIn.Add(item_GreenFly);
				}
			}
		}

		public void parse()
		{
			parseExt ();
		}

		void parseExt()
		{
		}

	}
}
