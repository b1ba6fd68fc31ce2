/*
 * Fills one row from a binary stream with the same layout as the day time-box reward row: ID and
 * number as Int32, then reward as an Int16 row count with an Int16 count and Int32 values per row;
 * parse only calls parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigNationalShopTimeBoxRewardVO : ConfigVOBase
	{
		
		public int ID;
		public int number;
		/// <summary>
		/// 随机奖励物品
		/// </summary>
		public List<List<int>> reward;
				
		public void readFromBytes(BinaryReader br)
		{
			this.ID = br.ReadInt32();
			this.number = br.ReadInt32();
			this.reward = new List<List<int>>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.reward.Add(list2);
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
