/*
 * Reads one shop record as eight consecutive little-endian Int32 values, 32 bytes, in declaration
 * order; if the stream ends early, ReadInt32 throws EndOfStreamException and the fields already
 * read stay set.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
	public class ConfigLaijiShopVO : ConfigVOBase
	{
		public	int		id;		//ID
		public	int		index;		//下标
		public	int		itemId;		//物品ID
		public	int		cost;		//花费
		public	int		limitTotal;		//限制量
		public	int		isBind;		//是否绑定
		public	int		type;		//消耗货币类型
		public	int		isShow;		//是否显示

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			index	=	br.ReadInt32();
			itemId	=	br.ReadInt32();
			cost	=	br.ReadInt32();
			limitTotal	=	br.ReadInt32();
			isBind	=	br.ReadInt32();
			type	=	br.ReadInt32();
			isShow	=	br.ReadInt32();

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
