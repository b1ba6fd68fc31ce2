/*
 * Reads one map record: an Int32 ID and four strings, each an Int16 byte length followed by UTF-8
 * bytes, in the order name, intro, walkableFile, mapPrefab.
 */
using System.IO;
using System.Text;
using UnityEngine;

namespace ILGame
{
	public class ConfigMapVO : ConfigVOBase
	{
		public	int		ID;		//ID
		public	string		name;		//地图名字
		public	string		intro;		//地图简介
		public	string		walkableFile;		//地图寻路文件路径
		public	string		mapPrefab;		//地图预制路径

		public void readFromBytes(BinaryReader br)
		{

			ID	=	br.ReadInt32();
			// Each string's length comes from the stream, e.g. 5 followed by 5 bytes for name, so
			// a wrong length moves the start of every later string.
			int _nameLen = br.ReadInt16();
			byte[] _nameBuffer = br.ReadBytes(_nameLen);
			name = System.Text.Encoding.UTF8.GetString(_nameBuffer);
			int _introLen = br.ReadInt16();
			byte[] _introBuffer = br.ReadBytes(_introLen);
			intro = System.Text.Encoding.UTF8.GetString(_introBuffer);
			int _walkableFileLen = br.ReadInt16();
			byte[] _walkableFileBuffer = br.ReadBytes(_walkableFileLen);
			walkableFile = System.Text.Encoding.UTF8.GetString(_walkableFileBuffer);
			int _mapPrefabLen = br.ReadInt16();
			byte[] _mapPrefabBuffer = br.ReadBytes(_mapPrefabLen);
			mapPrefab = System.Text.Encoding.UTF8.GetString(_mapPrefabBuffer);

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
