/*
 * Reads one mail template: id, title and sendername as Int32 values, the accessory nested list,
 * then time and text as Int32 values. title and text are read as integers, not strings, so no text
 * is decoded here.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigMailVO : ConfigVOBase
	{
		public	int		id;		//邮件Id
		public	int		title;		//标题
		public	int		sendername;		//发送者
		public	List<List<int>>	accessory;		//邮件附件
		public	int		time;		//存活时间
		public	int		text;		//邮件正文

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			title	=	br.ReadInt32();
			sendername	=	br.ReadInt32();
			accessory	=	new List<List<int>>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_accessory	=	new List<int>();
				accessory.Add(_c_accessory);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_accessory = br.ReadInt32();
					_c_accessory.Add(_e_accessory);;
				}
			}
			time	=	br.ReadInt32();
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
