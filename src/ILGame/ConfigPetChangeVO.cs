using System.IO;
using UnityEngine;

namespace ILGame
{
	public class ConfigPetChangeVO : ConfigVOBase
	{
		public int ID;// 1 编号
		public int petDepartment;// 3 部位
		public int isSort;// 4 是否排序
		public int isUse;// 5 是否使用
		public int itemAmount;// 6 道具数量
		public int PrimeAttribute;// 7 主属性
		public int DeputyProperties;// 8 副属性
		public int alteration;// 9 变动值
		
		/// Basic method
		public void readFromBytes(BinaryReader br)
		{
			// Eight fixed ints with no field 2; every row is 32 bytes and the reads must follow
			// the file column order.
			ID = br.ReadInt32(); // 1 编号
			petDepartment = br.ReadInt32(); // 3 部位
			isSort = br.ReadInt32(); // 4 是否排序
			isUse = br.ReadInt32(); // 5 是否使用
			itemAmount = br.ReadInt32(); // 6 道具数量
			PrimeAttribute = br.ReadInt32(); // 7 主属性
			DeputyProperties = br.ReadInt32(); // 8 副属性
			alteration = br.ReadInt32(); // 9 变动值

		}

		public void parse()
		{
			parseExt();
		}
		void parseExt()
		{
		}
	}
}
