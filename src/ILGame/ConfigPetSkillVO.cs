/*
 * Holds one pet skill row read from a binary stream: three ints, a one-byte boolean, the icon
 * string, two ints, the effectSrc string, a counted limitTag list, an int, a counted price_1 list
 * and a closing boolean, all in that order.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetSkillVO : ConfigVOBase
	{
		public int ID;// 1 宠物技能ID
		public int name;// 3 宠物技能名称
		public int petSkillClass;// 4 宠物技能类型
		public bool petSkilltype;// 5 是否主动技能
		public string icon;// 6 宠物技能图标
		public int text;// 11 描述
		public int target;// 13 目标
		public string effectSrc;// 31 纹理特效
		public List<int> limitTag;// 35 互斥标记
		public int EffectText;// 38 宠物技能特效描述
		public List<int> price_1;// 40 价格
		public bool isShow;// 41 宠物技能是否展示

		public void readFromBytes(BinaryReader br)
		{
			ID = br.ReadInt32(); // 1 宠物技能ID
			name = br.ReadInt32(); // 3 宠物技能名称
			petSkillClass = br.ReadInt32(); // 4 宠物技能类型
			// petSkilltype is a single byte where any nonzero value reads as true; reading it as
			// an int would consume three bytes that belong to the icon string.
			petSkilltype = br.ReadBoolean(); // 5 是否主动技能
			int icon_length = (int)br.ReadInt16();
			byte[] icon_bytes = br.ReadBytes(icon_length);
			icon = System.Text.Encoding.UTF8.GetString(icon_bytes); // 6 宠物技能图标
			text = br.ReadInt32(); // 11 描述
			target = br.ReadInt32(); // 13 目标
			int effectSrc_length = (int)br.ReadInt16();
			byte[] effectSrc_bytes = br.ReadBytes(effectSrc_length);
			effectSrc = System.Text.Encoding.UTF8.GetString(effectSrc_bytes); // 31 纹理特效
			limitTag = new List<int>();
			int len_limitTag = (int)br.ReadInt16();
			for (int i_limitTag = 0; i_limitTag < len_limitTag; i_limitTag ++)
			{
				int var_limitTag = br.ReadInt32();
				limitTag.Add(var_limitTag);
			}
			EffectText = br.ReadInt32(); // 38 宠物技能特效描述
			// price_1 is a 16-bit count then that many 32-bit ints, so its length is set by the
			// data.
			price_1 = new List<int>();
			int len_price_1 = (int)br.ReadInt16();
			for (int i_price_1 = 0; i_price_1 < len_price_1; i_price_1 ++)
			{
				int var_price_1 = br.ReadInt32();
				price_1.Add(var_price_1);
			}
			isShow = br.ReadBoolean(); // 41 宠物技能是否展示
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
