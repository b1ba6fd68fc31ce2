/*
 * Builds one attribute config record from a binary stream. The stream holds Int32 fields, one
 * Int16-counted integer list and two length-prefixed UTF-8 strings, all of which must be read in
 * exactly this order. parse runs an empty hook.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame
{
    public class ConfingAttrTranslationVO : ConfigVOBase
	{
		public int id;
		public int attriType;
		public List<int> region;
		public int chinese;
		public int attriDes;
		public string english;
		public int isPercent;
		public int sort;
		public int attributeUi;
		public int litterimage;
		public int effectiveness;
		public string attIcon;
		public int attriDefinition;
		public int brutal;

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32();
			attriType = br.ReadInt32();
			region = new List<int>();
			// An Int16 count, then that many Int32 values; a count of 0 or less leaves region
			// empty.
			for (int j = br.ReadInt16(), k = 0; k < j; k++)
			{
				int regionValue = br.ReadInt32();
				region.Add(regionValue);
			}
			chinese = br.ReadInt32();
			attriDes = br.ReadInt32();
			// An Int16 byte length, then UTF-8 bytes. Every field after this string starts at an
			// offset that depends on this length.
			int englishLen = br.ReadInt16();
			byte[] englishB = br.ReadBytes(englishLen);
			english = Encoding.UTF8.GetString(englishB);
			isPercent = br.ReadInt32();
			sort = br.ReadInt32();
			attributeUi = br.ReadInt32();
			litterimage = br.ReadInt32();
			effectiveness = br.ReadInt32();
			// This string has the same Int16-length-plus-UTF-8 layout as english above;
			// attriDefinition and brutal follow it.
			int attIconLen = br.ReadInt16();
			byte[] attIconB = br.ReadBytes(attIconLen);
			attIcon = Encoding.UTF8.GetString(attIconB);
			attriDefinition = br.ReadInt32();
			brutal = br.ReadInt32();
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
