/*
 * Reads one jewel config record from a binary stream into public fields, in the order the fields
 * are declared; parse then runs parseExt, whose body is empty, so it changes nothing.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigJewelVO : ConfigVOBase
	{
		public	int		id;		//id
		public	int		place;		//位置
		public	int		level;		//等级
		public	List<List<int>>	attribute;		//属性
		public	int		adescription;		//属性加成描述
		public	int		jewel;		//镶嵌宝石
		public	List<List<int>>	material;		//镶嵌材料

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			place	=	br.ReadInt32();
			level	=	br.ReadInt32();
			attribute	=	new List<List<int>>();
			// Nested lists are stored as an Int16 outer count, then for each inner list an Int16
			// count and that many Int32 values; e.g. counts 2, then 2 with 5 and 7, then 1 with 9,
			// give [[5,7],[9]].
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_attribute	=	new List<int>();
				attribute.Add(_c_attribute);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_attribute = br.ReadInt32();
					_c_attribute.Add(_e_attribute);;
				}
			}
			adescription	=	br.ReadInt32();
			jewel	=	br.ReadInt32();
			material	=	new List<List<int>>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_material	=	new List<int>();
				material.Add(_c_material);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_material = br.ReadInt32();
					_c_material.Add(_e_material);;
				}
			}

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
