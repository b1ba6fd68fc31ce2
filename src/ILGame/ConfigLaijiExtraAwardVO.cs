/*
 * Reads one extra-award record: an Int32 id, a nested Int32 list (Int16 outer count, Int16 count
 * per inner list), then two Int32 values; parse changes nothing because parseExt is empty.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigLaijiExtraAwardVO : ConfigVOBase
	{
		public	int		id;		//id
		public	List<List<int>>	award;		//奖励池
		public	int		number;		//抽奖次数
		public	int		reset;		//是否重置

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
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
			number	=	br.ReadInt32();
			reset	=	br.ReadInt32();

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
