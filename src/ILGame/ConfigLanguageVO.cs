/*
 * Reads one text entry: an Int32 id, then two strings, each stored as an Int16 byte count followed
 * by UTF-8 bytes.
 */
using System.IO;
using System.Text;
using UnityEngine;

namespace ILGame
{
	public class ConfigLanguageVO : ConfigVOBase
	{
		public	int		id;		//id
		public	string		Chinese;		//中文
		public	string		zh_tw;		//繁体

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			int _ChineseLen = br.ReadInt16();
			byte[] _ChineseBuffer = br.ReadBytes(_ChineseLen);
			Chinese = System.Text.Encoding.UTF8.GetString(_ChineseBuffer);
			// The second string starts right after the first one's bytes, so a wrong first length
			// misreads it.
			int _zh_twLen = br.ReadInt16();
			byte[] _zh_twBuffer = br.ReadBytes(_zh_twLen);
			zh_tw = System.Text.Encoding.UTF8.GetString(_zh_twBuffer);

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
