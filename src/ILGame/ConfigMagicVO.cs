/*
 * Reads one skill record from a binary stream, mixing Int32 values, UTF-8 strings with Int16 byte
 * lengths, a nested buff list, one Boolean and a flat list. The reads follow field declaration
 * order, and any mismatch with the stored layout shifts all later values.
 */
using System.IO;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace ILGame
{
	public class ConfigMagicVO : ConfigVOBase
	{
		public	int		ID;		//ID
		public	int		name;		//名字
		public	string		icon;		//图标
		public	int		EffectText;		//效果文字
		public	int		property;		//属性
		public	int		type;		//法师技能模式
		public	int		temp;		//冷冻时间
		public	int		text;		//效果说明
		public	int		releaseAni;		//释放时动作
		public	int		animation;		//特效ID
		public	int		animationPos;		//释放特效位置
		public	int		target;		//发动对象
		public	List<List<int>>	buffIds;		//HitEffectBuff
		public	string		buffEffect;		//buff受击特效数量丶偏移丶生存时间丶位置
		public	bool		refusePVP;		//PVP时是否拒绝（兼容老弟子技能生效）
		public	List<int>		place;		//技能学习位置
		public	int		elves;		//英灵
		public	int		level;		//等级
		public	int		weight;		//权值
		public	int		consumption;		//角色技能消耗
		public	string		IconDisplay;		//icon兑换规则（半个圆'->'在后为右兑换规则可选0.5右，1右,1.5右，2右，8左，9, 后4个为上下左右兑换）

		public void readFromBytes(BinaryReader br)
		{

			ID	=	br.ReadInt32();
			name	=	br.ReadInt32();
			// icon comes second, between two Int32 values, so its length prefix decides where
			// EffectText starts.
			int _iconLen = br.ReadInt16();
			byte[] _iconBuffer = br.ReadBytes(_iconLen);
			icon = System.Text.Encoding.UTF8.GetString(_iconBuffer);
			EffectText	=	br.ReadInt32();
			property	=	br.ReadInt32();
			type	=	br.ReadInt32();
			temp	=	br.ReadInt32();
			text	=	br.ReadInt32();
			releaseAni	=	br.ReadInt32();
			animation	=	br.ReadInt32();
			animationPos	=	br.ReadInt32();
			target	=	br.ReadInt32();
			buffIds	=	new List<List<int>>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_buffIds	=	new List<int>();
				buffIds.Add(_c_buffIds);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_buffIds = br.ReadInt32();
					_c_buffIds.Add(_e_buffIds);;
				}
			}
			int _buffEffectLen = br.ReadInt16();
			byte[] _buffEffectBuffer = br.ReadBytes(_buffEffectLen);
			buffEffect = System.Text.Encoding.UTF8.GetString(_buffEffectBuffer);
			// refusePVP takes a single byte through ReadBoolean; any nonzero byte reads as true.
			refusePVP	=	br.ReadBoolean();
			// place is a flat list: one Int16 count, then that many Int32 values, with no inner
			// counts as in buffIds.
			place	=	new List<int>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_e_place = br.ReadInt32();
				place.Add(_e_place);;
			}
			elves	=	br.ReadInt32();
			level	=	br.ReadInt32();
			weight	=	br.ReadInt32();
			consumption	=	br.ReadInt32();
			// IconDisplay is the last value read; like the other strings, it is decoded as UTF-8
			// from an Int16 byte count.
			int _IconDisplayLen = br.ReadInt16();
			byte[] _IconDisplayBuffer = br.ReadBytes(_IconDisplayLen);
			IconDisplay = System.Text.Encoding.UTF8.GetString(_IconDisplayBuffer);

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
