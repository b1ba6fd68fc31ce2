/*
 * Reads one lucky-bag record: three Int32 values, the reward nested list, two Int32 values, the
 * needCurrency nested list, an Int32 packageName and finally the icon string. Both lists use an
 * Int16 outer count and an Int16 count for each inner list of Int32 values.
 */
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigLuckyBagVO : ConfigVOBase
	{
		public	int		id;		//开服基金id
		public	int		belong;		//开服基金类型
		public	int		type;		//开服基金类型
		public	List<List<int>>	reward;		//奖励
		public	int		premiums;		//一级福利
		public	int		condition;		//条件
		public	List<List<int>>	needCurrency;		//需要货币
		public	int		packageName;		//包名
		public	string		icon;		//图标
		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			belong	=	br.ReadInt32();
			type	=	br.ReadInt32();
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
			premiums	=	br.ReadInt32();
			condition	=	br.ReadInt32();
			needCurrency	=	new List<List<int>>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_needCurrency	=	new List<int>();
				needCurrency.Add(_c_needCurrency);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_needCurrency = br.ReadInt32();
					_c_needCurrency.Add(_e_needCurrency);;
				}
			}
			packageName	=	br.ReadInt32();
			// icon is an Int16 byte length followed by UTF-8 bytes; ReadBytes returns fewer bytes
			// if the stream ends early, so a truncated record gives a shortened string rather than
			// an exception.
			int _iconLen = br.ReadInt16();
			byte[] _iconBuffer = br.ReadBytes(_iconLen);
			icon = System.Text.Encoding.UTF8.GetString(_iconBuffer);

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
