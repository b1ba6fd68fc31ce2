/*
 * Fills one row from a binary stream: two Int32 fields, then a nested list stored as an Int16 row
 * count with an Int16 count and Int32 values per row; parse only calls parseExt, whose body is
 * empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigMoreDayRewardsVO : ConfigVOBase
	{
		/// <summary>
		/// 连续登录天数
		/// </summary>
		public int day;
		public int explain;
		public List<List<int>> rewards;
				
		public void readFromBytes(BinaryReader br)
		{
			this.day = br.ReadInt32();
			this.explain = br.ReadInt32();
			this.rewards = new List<List<int>>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.rewards.Add(list2);
				var count2 = br.ReadInt16();
				for(var j = 0; j < count2; j++)
				{
					var v3 = br.ReadInt32();
					list2.Add(v3);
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
