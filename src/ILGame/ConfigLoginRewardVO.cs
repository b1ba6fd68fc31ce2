/*
 * Reads one login reward row: three Int32 values (id, day, type), then award as a nested Int32
 * list. Example: counts 1, then 2 with values 7 and 3, give award [[7,3]].
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigLoginRewardVO : ConfigVOBase
	{
		public	int		id;		//id
		public	int		day;		//第几天
		public	int		type;		//属性类型
		public	List<List<int>>	award;		//每天奖励

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			day	=	br.ReadInt32();
			type	=	br.ReadInt32();
			award	=	new List<List<int>>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_award	=	new List<int>();
				award.Add(_c_award);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_award = br.ReadInt32();
					_c_award.Add(_e_award);;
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
