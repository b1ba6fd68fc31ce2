/*
 * Reads one recycle record with the same byte layout as ConfigLibrariesBooksVO: twelve Int32
 * fields, EquipmentPrice and Coefficient as nested lists, StandardForce, then ScoresIncrease. The
 * two readers are separate code, so a layout change made to one does not carry over to the other.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

namespace ILGame
{
	public class ConfigLibrariesRecyleVO : ConfigVOBase
	{
		public	int		ID;		//ID
		public	int		TreeIndex;		//树山下标
		public	int		Type;		//种类
		public	int		name;		//名字
		public	int		ItemID;		//书本物品ID
		public	int		IsUse;		//是否加载
		public	int		Recycling;		//回收类型
		public	int		ItemCondition;		//物品条件
		public	int		Upperlimit;		//最大值
		public	int		isReset;		//是否重置
		public	int		Currency;		//货币类型
		public	int		InitialPrice;		//初始价格
		public	List<List<int>>	EquipmentPrice;		//装备物品价格
		public	List<List<int>>	Coefficient;		//系数
		public	int		StandardForce;		//标准战力
		public	List<List<int>>	ScoresIncrease;		//积分提升

		public void readFromBytes(BinaryReader br)
		{

			ID	=	br.ReadInt32();
			TreeIndex	=	br.ReadInt32();
			Type	=	br.ReadInt32();
			name	=	br.ReadInt32();
			ItemID	=	br.ReadInt32();
			IsUse	=	br.ReadInt32();
			Recycling	=	br.ReadInt32();
			ItemCondition	=	br.ReadInt32();
			Upperlimit	=	br.ReadInt32();
			isReset	=	br.ReadInt32();
			Currency	=	br.ReadInt32();
			InitialPrice	=	br.ReadInt32();
			// Each nested list opens with an Int16 count of inner lists; each inner list has its
			// own Int16 count, so rows can differ in length.
			EquipmentPrice	=	new List<List<int>>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_EquipmentPrice	=	new List<int>();
				EquipmentPrice.Add(_c_EquipmentPrice);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_EquipmentPrice = br.ReadInt32();
					_c_EquipmentPrice.Add(_e_EquipmentPrice);;
				}
			}
			Coefficient	=	new List<List<int>>();
			// Example: Int16 2, Int16 1, Int32 4, Int16 2, Int32 5, 6 give Coefficient [[4],[5,6]]
			// and consume 2+2+4+2+8 = 18 bytes.
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_Coefficient	=	new List<int>();
				Coefficient.Add(_c_Coefficient);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_Coefficient = br.ReadInt32();
					_c_Coefficient.Add(_e_Coefficient);;
				}
			}
			// StandardForce is read only after Coefficient's last value, so a wrong count in
			// Coefficient also shifts this value.
			StandardForce	=	br.ReadInt32();
			// ScoresIncrease is read last; if the bytes run out inside it, ReadInt32 throws
			// EndOfStreamException with the earlier fields already set.
			ScoresIncrease	=	new List<List<int>>();
			for(int _idx0 = 0,_idx0_max = br.ReadInt16(); _idx0 < _idx0_max; _idx0++)
			{
				var	_c_ScoresIncrease	=	new List<int>();
				ScoresIncrease.Add(_c_ScoresIncrease);
				for(int _idx1 = 0,_idx1_max = br.ReadInt16(); _idx1 < _idx1_max; _idx1++)
				{
					var	_e_ScoresIncrease = br.ReadInt32();
					_c_ScoresIncrease.Add(_e_ScoresIncrease);;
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
