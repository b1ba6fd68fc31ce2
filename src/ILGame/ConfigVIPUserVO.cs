/*
 * Builds one VIP user config record from a binary stream. readFromBytes reads integers, one
 * length-prefixed UTF-8 string and a two-level integer list in a fixed order; parse runs an empty
 * hook.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame
{
    public class ConfigVIPUserVO : ConfigVOBase
	{
		public int ID;
		public int pay;
		public string paydollar;
		public int description;
		public int gift_name;
		public List<List<int>> gift;

		public void readFromBytes(BinaryReader br)
		{
			ID = br.ReadInt32();
			pay = br.ReadInt32();
			int paydollarLen = br.ReadInt16();
			byte[] paydollarB = br.ReadBytes(paydollarLen);
			paydollar = Encoding.UTF8.GetString(paydollarB);
			description = br.ReadInt32();
			gift_name = br.ReadInt32();
			gift = new List<List<int>>();
			// The outer count is read once, in the loop initializer. Each inner list then carries
			// its own Int16 count before its Int32 values, so the stream 2 | 1,7 | 2,3,4 gives
			// [[7],[3,4]].
			for (int i = br.ReadInt16(), k = 0; k < i; k++)
			{
				List<int> giftList = new List<int>();
				gift.Add(giftList);
				for (int j = br.ReadInt16(), m = 0; m < j; m++)
				{
					int giftValue = br.ReadInt32();
					giftList.Add(giftValue);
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
