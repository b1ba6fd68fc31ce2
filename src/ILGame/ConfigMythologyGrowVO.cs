/*
 * Fills one row from a binary stream: rank, then growMapping as an Int16 row count with an Int16
 * count and Int32 values per row, then growCost, which is read last and so depends on the list
 * counts being right. parse only calls parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigMythologyGrowVO : ConfigVOBase
	{
		
		public int rank;
		/// <summary>
		/// 属性成长映射
		/// </summary>
		public List<List<int>> growMapping;
		/// <summary>
		/// 升级成长消耗
		/// </summary>
		public int growCost;
				
		public void readFromBytes(BinaryReader br)
		{
			this.rank = br.ReadInt32();
			this.growMapping = new List<List<int>>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.growMapping.Add(list2);
				var count2 = br.ReadInt16();
				for(var j = 0; j < count2; j++)
				{
					var v3 = br.ReadInt32();
					list2.Add(v3);
				}
			}
			this.growCost = br.ReadInt32();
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
