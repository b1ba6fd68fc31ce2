/*
 * Fills one row from a binary stream: ID, then randomReward as an Int16 row count with an Int16
 * count and Int32 values per row, then probability, group, numMin and numMax as four Int32 values
 * in that order. parse only calls parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigMythologyEquipDrawVO : ConfigVOBase
	{
		
		public int ID;
		/// <summary>
		/// 随机物品
		/// </summary>
		public List<List<int>> randomReward;
		/// <summary>
		/// 随机概率
		/// </summary>
		public int probability;
		/// <summary>
		/// 分组
		/// </summary>
		public int group;
		/// <summary>
		/// 最小值
		/// </summary>
		public int numMin;
		/// <summary>
		/// 最大值
		/// </summary>
		public int numMax;
				
		public void readFromBytes(BinaryReader br)
		{
			this.ID = br.ReadInt32();
			// Allocated before the count is read, so a count of 0 leaves an empty list rather than
			// null.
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
			this.probability = br.ReadInt32();
			this.group = br.ReadInt32();
			this.numMin = br.ReadInt32();
			this.numMax = br.ReadInt32();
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
