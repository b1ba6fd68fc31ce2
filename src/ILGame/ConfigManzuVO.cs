/*
 * Reads one refresh row: id, refreshTime and refreshCount as Int32 values, then lib as an Int16
 * count followed by that many Int32 values, for 14 + 4n bytes with n entries.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigManzuVO : ConfigVOBase
	{
		public	int		id;		//ID
		public	int		refreshTime;		//刷新时间
		public	int		refreshCount;		//刷新数量
		public	List<int>		lib;		//道具库

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			refreshTime	=	br.ReadInt32();
			refreshCount	=	br.ReadInt32();
			lib	=	new List<int>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_e_lib = br.ReadInt32();
				lib.Add(_e_lib);;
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
