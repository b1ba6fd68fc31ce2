/*
 * Fills one row from a binary stream: id and type, then randomReward as an Int16 row count with an
 * Int16 count and Int32 values per row, then weight and marquee. parse only calls parseExt, whose
 * body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigNationalDayItemListVO : ConfigVOBase
	{
		
		public int id;
		public int type;
		/// <summary>
		/// 随机奖励物品
		/// </summary>
		public List<List<int>> randomReward;
		/// <summary>
		/// 概率权重
		/// </summary>
		public int weight;
		/// <summary>
		/// 跑马灯
		/// </summary>
		public int marquee;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.type = br.ReadInt32();
			this.randomReward = new List<List<int>>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.randomReward.Add(list2);
				var count2 = br.ReadInt16();
				for(var j = 0; j < count2; j++)
				{
					var v3 = br.ReadInt32();
					list2.Add(v3);
				}
			}
			// These two trailing ints are read in this order after the list, so swapping them in
			// the data swaps the fields.
			this.weight = br.ReadInt32();
			this.marquee = br.ReadInt32();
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
