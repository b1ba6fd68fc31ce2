/*
 * Reads one record in a fixed order: ID and type as Int32, the flat Int32 list ranking, the nested
 * list Award, the UTF-8 string percentage and the Int32 language. parse calls the empty parseExt.
 */
using System.Collections.Generic;

namespace ILGame
{
	public class ConfigFamilyBossFirstVO:ConfigVOBase 
	{
		public int ID;
		public int type;
		public List<int> ranking;
		public List<List<int>> Award;
		public string percentage;
		public int language;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			ID = br.ReadInt32();
			type = br.ReadInt32();
			ranking = new List<int>();
			int ranking_Length = br.ReadInt16();
			for (int i=0;i<ranking_Length;i++)
			{
				int item_ranking = br.ReadInt32();
				ranking.Add(item_ranking);
			}
			Award = new List<List<int>>();
			int Award_Length = br.ReadInt16();
			for (int i=0;i<Award_Length;i++)
			{
				List<int> item_AwardIn = new List<int>();
				Award.Add(item_AwardIn);
				int AwardIn_Length = br.ReadInt16();
				for (int j=0;j<AwardIn_Length;j++)
				{
					int item_Award = br.ReadInt32();
					item_AwardIn.Add(item_Award);
				}
			}
			// percentage is read as text, an Int16 byte length followed by UTF-8 bytes, not as a
			// number.
			int percentage_Length=br.ReadInt16 ();
			byte[] percentage_bytes = br.ReadBytes(percentage_Length);
			percentage = System.Text.Encoding.UTF8.GetString(percentage_bytes);
			language = br.ReadInt32();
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
