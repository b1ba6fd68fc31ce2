/*
 * Fills one row from a binary stream: id, then randomReward as an Int16 row count with an Int16
 * count and Int32 values per row, then weight. parse only calls parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigNationalBalloonItemListVO : ConfigVOBase
	{
		
		public int id;
		/// <summary>
		/// 物品列表
		/// </summary>
		public List<List<int>> randomReward;
		/// <summary>
		/// 概率
		/// </summary>
		public int weight;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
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
			// weight is read only after every row, so miscounted rows shift its value.
			this.weight = br.ReadInt32();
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
