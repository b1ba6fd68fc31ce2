/*
 * Reads one guardian part record in a fixed order: id and open as Int32, the nested lists
 * UnlockConditions1 and UnlockConditions2, the icon_shouHu string, and name. parse calls the empty
 * parseExt.
 */
using System.Collections.Generic;

namespace ILGame
{
	public class ConfigFamilyGuardianPartVO:ConfigVOBase 
	{
		public int id;
		public int open;
		public List<List<int>> UnlockConditions1;
		public List<List<int>> UnlockConditions2;
		public string icon_shouHu;
		public int name;

		public void readFromBytes(System.IO.BinaryReader br)
		{
			id = br.ReadInt32();
			open = br.ReadInt32();
			// Both condition lists share one shape: an Int16 outer count, then for each inner list
			// an Int16 count and Int32 values. For example, counts 1 and 2 followed by two values
			// yield [[a, b]].
			UnlockConditions1 = new List<List<int>>();
			int UnlockConditions1_Length = br.ReadInt16();
			for (int i=0;i<UnlockConditions1_Length;i++)
			{
				List<int> item_UnlockConditions1In = new List<int>();
				UnlockConditions1.Add(item_UnlockConditions1In);
				int UnlockConditions1In_Length = br.ReadInt16();
				for (int j=0;j<UnlockConditions1In_Length;j++)
				{
					int item_UnlockConditions1 = br.ReadInt32();
					item_UnlockConditions1In.Add(item_UnlockConditions1);
				}
			}
			UnlockConditions2 = new List<List<int>>();
			int UnlockConditions2_Length = br.ReadInt16();
			for (int i=0;i<UnlockConditions2_Length;i++)
			{
				List<int> item_UnlockConditions2In = new List<int>();
				UnlockConditions2.Add(item_UnlockConditions2In);
				int UnlockConditions2In_Length = br.ReadInt16();
				for (int j=0;j<UnlockConditions2In_Length;j++)
				{
					int item_UnlockConditions2 = br.ReadInt32();
					item_UnlockConditions2In.Add(item_UnlockConditions2);
				}
			}
			// The string's Int16 length counts UTF-8 bytes, not characters.
			int icon_shouHu_Length=br.ReadInt16 ();
			byte[] icon_shouHu_bytes = br.ReadBytes(icon_shouHu_Length);
			icon_shouHu = System.Text.Encoding.UTF8.GetString(icon_shouHu_bytes);
			name = br.ReadInt32();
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
