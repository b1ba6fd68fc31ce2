/*
 * Holds one partner level row: readFromBytes fills it with five 32-bit little-endian integers read
 * in declaration order, so the stream must hold them in exactly that order, 20 bytes per row.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
	public class ConfigPartnerLevelVO : ConfigVOBase
	{
		public int id;// 1 1阶1级
		public int level;// 2 需要等级
		public int experience;// 3 升级经验
		public int reincarnation;// 4 转生丹
		public int genie;// 5 仙魂丹

		public void readFromBytes(BinaryReader br)
		{
			id = br.ReadInt32(); // 1 1阶1级
			level = br.ReadInt32(); // 2 需要等级
			experience = br.ReadInt32(); // 3 升级经验
			reincarnation = br.ReadInt32(); // 4 转生丹
			genie = br.ReadInt32(); // 5 仙魂丹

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
