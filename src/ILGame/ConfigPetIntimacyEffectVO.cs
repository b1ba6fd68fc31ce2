/*
 * Holds one intimacy effect row: three ints, a counted Range list, then four ints, read by
 * readFromBytes in that order.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	
	
	public class ConfigPetIntimacyEffectVO : ConfigVOBase
	{
		public int ID;// 1 编号
		public int Type;// 2 属性类型
		public int Start;// 3 新特性
		public List<int> Range;// 4 亲密度段区间
		public int Coefficient;// 5 比率系数
		public int Property;// 6 属性修正值
		public int Bonus;// 7 加成
		public int Scope;// 8 生效对象

		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			ID = br.ReadInt32(); // 1 编号
			Type = br.ReadInt32(); // 2 属性类型
			Start = br.ReadInt32(); // 3 新特性
			// Range is a 16-bit count then that many 32-bit ints; its length comes from the data,
			// so code reading it should check Count rather than assume a fixed size.
			Range = new List<int>();
			int len_Range = (int)br.ReadInt16();
			for (int i_Range = 0; i_Range < len_Range; i_Range ++)
			{
				int var_Range = br.ReadInt32();
				Range.Add(var_Range);
			}
			Coefficient = br.ReadInt32(); // 5 比率
			Property = br.ReadInt32(); // 6 属性修正值
			Bonus = br.ReadInt32(); // 7 加成
			Scope = br.ReadInt32(); // 8 生效对象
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
