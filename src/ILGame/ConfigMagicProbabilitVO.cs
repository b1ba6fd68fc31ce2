/*
 * Reads one row: id, the interval nested Int32 list, then numerical and weight as Int32 values.
 * Each inner list of interval carries its own Int16 count, so rows may differ in length, e.g.
 * [[1,10],[11,20,5]].
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigMagicProbabilitVO : ConfigVOBase
	{
		public	int		id;		//id
		public	List<List<int>>	interval;		//区间
		public	int		numerical;		//技能对应数值
		public	int		weight;		//概率
		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			interval	=	new List<List<int>>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_interval	=	new List<int>();
				interval.Add(_c_interval);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_interval = br.ReadInt32();
					_c_interval.Add(_e_interval);;
				}
			}
			numerical	=	br.ReadInt32();
			weight	=	br.ReadInt32();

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
