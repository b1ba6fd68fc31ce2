/*
 * Reads one item-list record as twelve consecutive Int32 values, 48 bytes in all, assigned in the
 * order the fields are declared; changing the read order or the data order alone corrupts every
 * value after the change. parse changes nothing since parseExt is empty.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
	public class ConfigLaijiItemListVO : ConfigVOBase
	{
		public	int		id;		//物品
		public	int		type;		//物品类型
		public	int		itemId;		//物品ID
		public	int		count;		//数量
		public	int		isShow;		//是否提供寻访显示
		public	int		condition;		//进入条件
		public	int		rarityId;		//稀有度内容
		public	int		messageProbability;		//出现概率显示
		public	int		message;		//跑马灯文本
		public	int		isUse;		//是否加载
		public	int		weight;		//权重
		public	int		marquee;		//跑马灯权重

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			type	=	br.ReadInt32();
			itemId	=	br.ReadInt32();
			count	=	br.ReadInt32();
			isShow	=	br.ReadInt32();
			condition	=	br.ReadInt32();
			rarityId	=	br.ReadInt32();
			messageProbability	=	br.ReadInt32();
			message	=	br.ReadInt32();
			isUse	=	br.ReadInt32();
			weight	=	br.ReadInt32();
			marquee	=	br.ReadInt32();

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
