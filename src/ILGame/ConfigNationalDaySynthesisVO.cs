/*
 * Fills one row from a binary stream: id, costPet and costItem as nested lists, picture, result as
 * a nested list, then marquee, all in that order. Each nested list is an Int16 row count and, per
 * row, an Int16 count and its Int32 values, and is allocated before its count is read, so it is
 * empty rather than null when the count is 0. parse only calls parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigNationalDaySynthesisVO : ConfigVOBase
	{
		/// <summary>
		/// 合成id
		/// </summary>
		public int id;
		/// <summary>
		/// 消耗宠物池id
		/// </summary>
		public List<List<int>> costPet;
		/// <summary>
		/// 消耗物品
		/// </summary>
		public List<List<int>> costItem;
		/// <summary>
		/// 展示天马
		/// </summary>
		public int picture;
		/// <summary>
		/// 天马池
		/// </summary>
		public List<List<int>> result;
		/// <summary>
		/// 跑马灯（池ID）
		/// </summary>
		public int marquee;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.costPet = new List<List<int>>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.costPet.Add(list2);
				var count2 = br.ReadInt16();
				for(var j = 0; j < count2; j++)
				{
					var v3 = br.ReadInt32();
					list2.Add(v3);
				}
			}
			this.costItem = new List<List<int>>();
			var count3 = br.ReadInt16();
			for(var i = 0; i < count3; i++)
			{
				var list4 = new List<int>();
				this.costItem.Add(list4);
				var count4 = br.ReadInt16();
				for(var j = 0; j < count4; j++)
				{
					var v5 = br.ReadInt32();
					list4.Add(v5);
				}
			}
			// picture lies between the second and third lists, so it must be read here and not
			// together with marquee.
			this.picture = br.ReadInt32();
			this.result = new List<List<int>>();
			var count5 = br.ReadInt16();
			for(var i = 0; i < count5; i++)
			{
				var list6 = new List<int>();
				this.result.Add(list6);
				var count6 = br.ReadInt16();
				for(var j = 0; j < count6; j++)
				{
					var v7 = br.ReadInt32();
					list6.Add(v7);
				}
			}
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
