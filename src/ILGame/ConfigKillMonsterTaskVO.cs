/*
 * Reads one kill-monster task record from a binary stream: ten Int32 fields, two length-prefixed
 * UTF-8 strings, a nested Int32 list, then a final string. The read order must match the byte
 * layout exactly, since one misplaced read shifts every later field.
 */
using System.IO;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace ILGame
{
	public class ConfigKillMonsterTaskVO : ConfigVOBase
	{
		public	int		Id;		//ID
		public	int		teamId;		//战斗ID
		public	int		npcId;		//NPCID
		public	int		type;		//任务类型
		public	int		canDelete;		//是否可放弃
		public	int		automatic;		//接取任务是否自动开始战斗
		public	int		taskName;		//任务名称
		public	int		taskLibDesc;		//任务文案库描述
		public	int		taskDescription;		//任务描述
		public	int		particularDescription;		//详情描述
		public	string		accept;		//接取对话
		public	string		finish;		//完成对话
		public	List<List<int>>	item;		//物品条件
		public	string		Formula;		//转换公式

		public void readFromBytes(BinaryReader br)
		{

			Id	=	br.ReadInt32();
			teamId	=	br.ReadInt32();
			npcId	=	br.ReadInt32();
			type	=	br.ReadInt32();
			canDelete	=	br.ReadInt32();
			automatic	=	br.ReadInt32();
			taskName	=	br.ReadInt32();
			taskLibDesc	=	br.ReadInt32();
			taskDescription	=	br.ReadInt32();
			particularDescription	=	br.ReadInt32();
			// Each string is an Int16 byte count followed by that many UTF-8 bytes, so a count of
			// 0 yields an empty string and the limit is 32767 bytes, not characters.
			int _taskTextAcceptLen = br.ReadInt16();
			byte[] _taskTextAcceptBuffer = br.ReadBytes(_taskTextAcceptLen);
			accept = System.Text.Encoding.UTF8.GetString(_taskTextAcceptBuffer);
			int _taskTextFinishLen = br.ReadInt16();
			byte[] _taskTextFinishBuffer = br.ReadBytes(_taskTextFinishLen);
			finish = System.Text.Encoding.UTF8.GetString(_taskTextFinishBuffer);
			item	=	new List<List<int>>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_item	=	new List<int>();
				item.Add(_c_item);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_item = br.ReadInt32();
					_c_item.Add(_e_item);;
				}
			}
			// Formula is the last value this method reads; the reader is left just past its bytes.
			int _formulaLen = br.ReadInt16();
			byte[] _formulaBuffer = br.ReadBytes(_formulaLen);
			Formula = System.Text.Encoding.UTF8.GetString(_formulaBuffer);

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
