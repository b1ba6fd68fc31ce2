/*
 * Holds one pet image row of three 32-bit ints, id, type and Petid, read by readFromBytes in that
 * order, 12 bytes per row.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetImageVO : ConfigVOBase
	{
		public int id;// 1 编号
		public int type;// 3 图片所属区分
		public int Petid;

		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32(); // 1 编号
			type = br.ReadInt32(); // 3 图片所属区分
			Petid = br.ReadInt32();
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
