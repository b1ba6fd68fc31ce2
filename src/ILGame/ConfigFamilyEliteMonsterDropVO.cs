/*
 * Reads one elite monster drop record in a fixed order: three Int32 fields, the nested lists
 * GuaranteedDrop and RandomDrop, then the flat lists RandomDropRank, name and Des. Each list is
 * preceded by an Int16 count. parse calls the empty parseExt.
 */
using System.Collections.Generic;

namespace ILGame
{
	public class ConfigFamilyEliteMonsterDropVO:ConfigVOBase 
	{
		public int id;
		public int bossLevel;
		public int requireHp;
		public List<List<int>> GuaranteedDrop;
		public List<List<int>> RandomDrop;
		public List<int> RandomDropRank;
		public List<int> name;
		public List<int> Des;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			bossLevel = br.ReadInt32();
			requireHp = br.ReadInt32();
			// A nested list reads an outer Int16 count, then for each inner list its own Int16
			// count and Int32 values; an outer count of 1 with an inner count of 3 consumes 2 + 2
			// + 12 = 16 bytes.
			GuaranteedDrop = new List<List<int>>();
			int GuaranteedDrop_Length = br.ReadInt16();
			for (int i=0;i<GuaranteedDrop_Length;i++)
			{
				List<int> item_GuaranteedDropIn = new List<int>();
				GuaranteedDrop.Add(item_GuaranteedDropIn);
				int GuaranteedDropIn_Length = br.ReadInt16();
				for (int j=0;j<GuaranteedDropIn_Length;j++)
				{
					int item_GuaranteedDrop = br.ReadInt32();
					item_GuaranteedDropIn.Add(item_GuaranteedDrop);
				}
			}
			RandomDrop = new List<List<int>>();
			int RandomDrop_Length = br.ReadInt16();
			for (int i=0;i<RandomDrop_Length;i++)
			{
				List<int> item_RandomDropIn = new List<int>();
				RandomDrop.Add(item_RandomDropIn);
				int RandomDropIn_Length = br.ReadInt16();
				for (int j=0;j<RandomDropIn_Length;j++)
				{
					int item_RandomDrop = br.ReadInt32();
					item_RandomDropIn.Add(item_RandomDrop);
				}
			}
			// From here the lists are flat: one Int16 count, then that many Int32 values.
			RandomDropRank = new List<int>();
			int RandomDropRank_Length = br.ReadInt16();
			for (int i=0;i<RandomDropRank_Length;i++)
			{
				int item_RandomDropRank = br.ReadInt32();
				RandomDropRank.Add(item_RandomDropRank);
			}
			name = new List<int>();
			int name_Length = br.ReadInt16();
			for (int i=0;i<name_Length;i++)
			{
				int item_name = br.ReadInt32();
				name.Add(item_name);
			}
			Des = new List<int>();
			int Des_Length = br.ReadInt16();
			for (int i=0;i<Des_Length;i++)
			{
				int item_Des = br.ReadInt32();
				Des.Add(item_Des);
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
