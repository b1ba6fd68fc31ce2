/*
 * Reads one record in a fixed order: eight Int32 fields, the BUFFimage string, then the nested
 * diamonds list. parse calls the empty parseExt.
 */
using System.Collections.Generic;

namespace ILGame
{
	public class ConfigFamilyBossBuffVO:ConfigVOBase 
	{
		public int id;
		public int type;
		public int level;
		public int naxtLevel;
		public int indexes;
		public int name;
		public int describe;
		public int attribute;
		public string BUFFimage;
		public List<List<int>> diamonds;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			type = br.ReadInt32();
			level = br.ReadInt32();
			naxtLevel = br.ReadInt32();
			indexes = br.ReadInt32();
			name = br.ReadInt32();
			describe = br.ReadInt32();
			attribute = br.ReadInt32();
			// The string is an Int16 byte length followed by that many UTF-8 bytes, which must be
			// consumed in full before the diamonds count is read.
			int BUFFimage_Length=br.ReadInt16 ();
			byte[] BUFFimage_bytes = br.ReadBytes(BUFFimage_Length);
			BUFFimage = System.Text.Encoding.UTF8.GetString(BUFFimage_bytes);
			diamonds = new List<List<int>>();
			int diamonds_Length = br.ReadInt16();
			for (int i=0;i<diamonds_Length;i++)
			{
				List<int> item_diamondsIn = new List<int>();
				diamonds.Add(item_diamondsIn);
				int diamondsIn_Length = br.ReadInt16();
				for (int j=0;j<diamondsIn_Length;j++)
				{
					int item_diamonds = br.ReadInt32();
					item_diamondsIn.Add(item_diamonds);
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
