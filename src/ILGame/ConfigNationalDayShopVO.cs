/*
 * Fills one row from a binary stream: ID, then the nested lists itemId and cost, then limitType,
 * limitTotal and RunHorse. Each nested list is an Int16 row count and, per row, an Int16 count and
 * its Int32 values. parse only calls parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigNationalDayShopVO : ConfigVOBase
	{
		
		public int ID;
		/// <summary>
		/// 物品信息
		/// </summary>
		public List<List<int>> itemId;
		/// <summary>
		/// 消耗物品
		/// </summary>
		public List<List<int>> cost;
		/// <summary>
		/// 限制类型
		/// </summary>
		public int limitType;
		/// <summary>
		/// 限购总数
		/// </summary>
		public int limitTotal;
		/// <summary>
		/// 跑马灯ID(全奖池)
		/// </summary>
		public int RunHorse;
				
		public void readFromBytes(BinaryReader br)
		{
			this.ID = br.ReadInt32();
			this.itemId = new List<List<int>>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.itemId.Add(list2);
				var count2 = br.ReadInt16();
				for(var j = 0; j < count2; j++)
				{
					var v3 = br.ReadInt32();
					list2.Add(v3);
				}
			}
			// cost starts right after itemId's last value with no marker between them, so an
			// itemId count that is off misreads cost and every later field.
			this.cost = new List<List<int>>();
			var count3 = br.ReadInt16();
			for(var i = 0; i < count3; i++)
			{
				var list4 = new List<int>();
				this.cost.Add(list4);
				var count4 = br.ReadInt16();
				for(var j = 0; j < count4; j++)
				{
					var v5 = br.ReadInt32();
					list4.Add(v5);
				}
			}
			this.limitType = br.ReadInt32();
			this.limitTotal = br.ReadInt32();
			this.RunHorse = br.ReadInt32();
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
