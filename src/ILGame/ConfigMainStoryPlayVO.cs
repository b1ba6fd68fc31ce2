/*
 * Reads one story row: id and timing, then args as an Int16 count and its Int32 values, then text
 * as an Int32; text comes after the list, so the list's length decides where text is read.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigMainStoryPlayVO : ConfigVOBase
	{
		public	int		id;		//剧情ID
		public	int		timing;		//过滤剧情触发时机
		public	List<int>		args;		//过滤参数
		public	int		text;		//播放文本

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			timing	=	br.ReadInt32();
			args	=	new List<int>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_e_args = br.ReadInt32();
				args.Add(_e_args);;
			}
			text	=	br.ReadInt32();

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
