/*
 * Reads one limited-shop row as nine consecutive Int32 values, 36 bytes, in declaration order from
 * id to rank; there are no strings or lists, so every record has the same size. parse changes
 * nothing, as parseExt is empty.
 */
using System.IO;
using UnityEngine;

namespace ILGame
{
	public class ConfigLimitShopVO : ConfigVOBase
	{
		public	int		id;		//Id
		public	int		commodity_name;		//名字
		public	int		commodity;		//道具
		public	int		commodity_number;		//数量
		public	int		limit;		//限购
		public	int		currency;		//消耗
		public	int		currency_number;		//价格
		public	int		binding_type;		//绑定
		public	int		rank;		//排列ID

		public void readFromBytes(BinaryReader br)
		{

			id	=	br.ReadInt32();
			commodity_name	=	br.ReadInt32();
			commodity	=	br.ReadInt32();
			commodity_number	=	br.ReadInt32();
			limit	=	br.ReadInt32();
			currency	=	br.ReadInt32();
			currency_number	=	br.ReadInt32();
			binding_type	=	br.ReadInt32();
			rank	=	br.ReadInt32();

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
