/*
 * Fills one row from a binary stream: five Int32 fields, wearAddPoint, fixedAttr, randomAttrNum,
 * two more nested lists, then rankUpItem and fetch, each read in that order. Nested lists are an
 * Int16 row count and, per row, an Int16 count and its Int32 values; the flat list is an Int16
 * count and its values. Nothing marks where a field starts, so the order must match the writer
 * byte for byte. parse only calls parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigMythologyEquipVO : ConfigVOBase
	{
		
		public int id;
		/// <summary>
		/// 部位
		/// </summary>
		public int type;
		/// <summary>
		/// 套装ID
		/// </summary>
		public int suit;
		/// <summary>
		/// 套装
		/// </summary>
		public int tabDesc;
		/// <summary>
		/// 品阶
		/// </summary>
		public int rank;
		/// <summary>
		/// 额外能力（穿戴/卸下）
		/// </summary>
		public List<List<int>> wearAddPoint;
		/// <summary>
		/// 固定属性
		/// </summary>
		public List<int> fixedAttr;
		/// <summary>
		/// 随机属性数量
		/// </summary>
		public int randomAttrNum;
		/// <summary>
		/// 随机属性类型（{属性条数：概率}）
		/// </summary>
		public List<List<int>> randomAttrRate;
		/// <summary>
		/// 洗练库（{属性值类型：概率}）
		/// </summary>
		public List<List<int>> refreshAttrRate;
		/// <summary>
		/// 升阶所需材料
		/// </summary>
		public int rankUpItem;
		/// <summary>
		/// 缘分带-var
		/// </summary>
		public int fetch;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.type = br.ReadInt32();
			this.suit = br.ReadInt32();
			this.tabDesc = br.ReadInt32();
			this.rank = br.ReadInt32();
			// Each nested list reads a row count, then per row a count and values; counts and
			// values 2, 2, 10, 50, 1, 7 (counts as Int16, values as Int32) give [[10, 50], [7]].
			this.wearAddPoint = new List<List<int>>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.wearAddPoint.Add(list2);
				var count2 = br.ReadInt16();
				for(var j = 0; j < count2; j++)
				{
					var v3 = br.ReadInt32();
					list2.Add(v3);
				}
			}
			this.fixedAttr = new List<int>();
			var count3 = br.ReadInt16();
			for(var i = 0; i < count3; i++)
			{
				var v4 = br.ReadInt32();
				this.fixedAttr.Add(v4);
			}
			// randomAttrNum sits between the flat list and the next two nested lists, so it must
			// be read at this point.
			this.randomAttrNum = br.ReadInt32();
			this.randomAttrRate = new List<List<int>>();
			var count4 = br.ReadInt16();
			for(var i = 0; i < count4; i++)
			{
				var list5 = new List<int>();
				this.randomAttrRate.Add(list5);
				var count5 = br.ReadInt16();
				for(var j = 0; j < count5; j++)
				{
					var v6 = br.ReadInt32();
					list5.Add(v6);
				}
			}
			this.refreshAttrRate = new List<List<int>>();
			var count6 = br.ReadInt16();
			for(var i = 0; i < count6; i++)
			{
				var list7 = new List<int>();
				this.refreshAttrRate.Add(list7);
				var count7 = br.ReadInt16();
				for(var j = 0; j < count7; j++)
				{
					var v8 = br.ReadInt32();
					list7.Add(v8);
				}
			}
			this.rankUpItem = br.ReadInt32();
			this.fetch = br.ReadInt32();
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
