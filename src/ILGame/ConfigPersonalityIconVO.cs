/*
 * Holds one personality icon row: readFromBytes reads the id, a 16-bit counted list of 32-bit type
 * values, the name number and a length-prefixed UTF-8 icon name, in that order.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPersonalityIconVO : ConfigVOBase
	{
		public int id;// 1 编号
		public List<int> types;// 2 性格类型
		public int characterName;// 3 名称
		public string icon;// 4 图标

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32(); // 1 编号
			// types is rebuilt on every call, so reading again replaces the old list instead of
			// appending to it.
			types = new List<int>();
			int len_types = (int)br.ReadInt16();
			for (int i_types = 0; i_types < len_types; i_types++)
			{
				int var_types = br.ReadInt32();
				types.Add(var_types);
			}
			characterName = br.ReadInt32(); // 3 名称
			int icon_length = (int)br.ReadInt16();
			byte[] icon_bytes = br.ReadBytes(icon_length);
			icon = System.Text.Encoding.UTF8.GetString(icon_bytes); // 4 图标

		}

		public void parse()
		{
			parseExt();
		}

		void parseExt()
		{
		}
	}
}
