/*
 * Reads one limited-gift reward row: four Int32 values (id, gitfId, sort, chargeId) followed by
 * the reward nested list, each inner list prefixed by its own Int16 count.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigLimitGiftRewardVO : ConfigVOBase
	{
		public	int		id;		//Id
		public	int		gitfId;		//限时礼包Id
		public	int		sort;		//显示顺序
		public	int		chargeId;		//充值id
		public	List<List<int>>	reward;		//奖励

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			gitfId	=	br.ReadInt32();
			sort	=	br.ReadInt32();
			chargeId	=	br.ReadInt32();
			// A reward with zero rows still gets an empty list, never null.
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
