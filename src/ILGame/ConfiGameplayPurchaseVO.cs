/*
 * Deserializes one purchase config record as two ints, a two-level int table, then two more ints,
 * in that exact stream order.
 */
using System.Collections.Generic;
using System.IO;
using BrinoVex;

namespace ILGame
{
	public class ConfiGameplayPurchaseVO : ConfigVOBase
	{
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.type = br.ReadInt32();
			this.consume = new List<List<int>>();
			// consume is stored as a 16-bit row count, and each row as its own 16-bit count
			// followed by that many 32-bit ints; e.g. rows [1,100] and [2] take 2+(2+8)+(2+4) = 18
			// bytes.
			int num = (int)br.ReadInt16();
			for (int i = 0; i < num; i++)
			{
				List<int> list = new List<int>();
				this.consume.Add(list);
				int num2 = (int)br.ReadInt16();
				for (int j = 0; j < num2; j++)
				{
					int num3 = br.ReadInt32();
					list.Add(num3);
				}
			}
			this.FrequencyConsumption = br.ReadInt32();
			this.control = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt();
		}

		private void parseExt()
		{
		}

		public int id;

		public int type;

		public List<List<int>> consume;

		public int FrequencyConsumption;

		public int control;
	}
}
