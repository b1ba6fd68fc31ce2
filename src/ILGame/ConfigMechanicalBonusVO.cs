/*
 * Reads one bonus record of Int32 values and a nested reward list; signCondition is the only field
 * converted while it is read.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigMechanicalBonusVO : ConfigVOBase
	{
		public	int		id;		//id
		public	int		type;		//类型
		public	int		openCondition;		//开启条件
		public	int		time;		//持续时间
		public	int		rewardType;		//领取类型
		public	int		day;		//签到天数
		public	float	signCondition;		//签到进阶条件
		public	List<List<int>>	reward;		//奖励
		public	int		open;		//开启
		public	int		sort;		//Sort

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			type	=	br.ReadInt32();
			openCondition	=	br.ReadInt32();
			time	=	br.ReadInt32();
			rewardType	=	br.ReadInt32();
			day	=	br.ReadInt32();
			// The stored Int32 is divided by 10000f to give a float, e.g. 2500 becomes 0.25 and
			// 10000 becomes 1.0; very large values lose precision, as a float holds about seven
			// significant digits.
			signCondition	=	br.ReadInt32() / 10000f;
			reward	=	new List<List<int>>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_reward	=	new List<int>();
				reward.Add(_c_reward);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_reward = br.ReadInt32();
					_c_reward.Add(_e_reward);;
				}
			}
			open	=	br.ReadInt32();
			sort	=	br.ReadInt32();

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
