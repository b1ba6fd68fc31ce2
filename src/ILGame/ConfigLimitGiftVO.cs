/*
 * Reads one gift record: an Int32 id, img as an Int16 byte length plus UTF-8 bytes, then two Int32
 * values; name is read as an Int32, not as text.
 */
using System.IO;
using System.Text;
using UnityEngine;

namespace ILGame
{
	public class ConfigLimitGiftVO : ConfigVOBase
	{
		public	int		id;		//Id
		public	string		img;		//图片
		public	int		name;		//标题
		public	int		open;		//开启

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			int _imgLen = br.ReadInt16();
			byte[] _imgBuffer = br.ReadBytes(_imgLen);
			img = System.Text.Encoding.UTF8.GetString(_imgBuffer);
			name	=	br.ReadInt32();
			open	=	br.ReadInt32();

		}

		public void parse()
		{
			parseExt();
		}

		private void parseExt()
		{

		}
	}
}
