/*
 * Reads one warp row: id, beforeScene and its coordinate list, then afterScene and its list. Each
 * list is an Int16 count and that many Int32 values, so any number of coordinates is read, e.g.
 * count 2 with 12 and 30 gives [12,30].
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigMapwarpVO : ConfigVOBase
	{
		public	int		id;		//ID
		public	int		beforeScene;		//起点所在场景ID
		public	List<int>		beforeX;		//起点坐标
		public	int		afterScene;		//传送目标场景ID
		public	List<int>		afterX;		//传送目标坐标

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			beforeScene	=	br.ReadInt32();
			beforeX	=	new List<int>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_e_beforeX = br.ReadInt32();
				beforeX.Add(_e_beforeX);;
			}
			afterScene	=	br.ReadInt32();
			afterX	=	new List<int>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_e_afterX = br.ReadInt32();
				afterX.Add(_e_afterX);;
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
