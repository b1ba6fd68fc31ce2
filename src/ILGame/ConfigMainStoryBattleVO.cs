/*
 * Reads one battle row: three Int32 values, then couldAuto as a flat list of one Int16 count and
 * that many Int32 values; a count of 0 leaves couldAuto empty, not null.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigMainStoryBattleVO : ConfigVOBase
	{
		public	int		id;		//战斗ID
		public	int		storyId;		//剧情ID
		public	int		autoBattle;		//战斗默认方式
		public	List<int>		couldAuto;		//是否可手动战斗ID

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			storyId	=	br.ReadInt32();
			autoBattle	=	br.ReadInt32();
			couldAuto	=	new List<int>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_e_couldAuto = br.ReadInt32();
				couldAuto.Add(_e_couldAuto);;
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
