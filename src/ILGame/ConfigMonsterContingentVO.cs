/*
 * Fills one table row from a binary stream in field order: the id, one nested list, three flat
 * lists, then the weight int. Each flat list is an Int16 count followed by that many Int32 values,
 * so a count of 0 or below leaves the list empty but still allocated. parse only calls parseExt,
 * which has an empty body.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigMonsterContingentVO : ConfigVOBase
	{
		
		public int id;
		/// <summary>
		/// 组合
		/// </summary>
		public List<List<int>> groupid;
		/// <summary>
		/// 排位坐标
		/// </summary>
		public List<int> coordinate;
		/// <summary>
		/// 武器
		/// </summary>
		public List<int> weaponType;
		/// <summary>
		/// 是否调整为捕捉使用宠物
		/// </summary>
		public List<int> isCatch;
		/// <summary>
		/// 权重
		/// </summary>
		public int frequency;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			// Nested list: an Int16 row count, then per row an Int16 count and its Int32 values.
			this.groupid = new List<List<int>>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.groupid.Add(list2);
				var count2 = br.ReadInt16();
				for(var j = 0; j < count2; j++)
				{
					var v3 = br.ReadInt32();
					list2.Add(v3);
				}
			}
			this.coordinate = new List<int>();
			var count4 = br.ReadInt16();
			for(var i = 0; i < count4; i++)
			{
				var v4 = br.ReadInt32();
				this.coordinate.Add(v4);
			}
			this.weaponType = new List<int>();
			var count5 = br.ReadInt16();
			for(var i = 0; i < count5; i++)
			{
				var v5 = br.ReadInt32();
				this.weaponType.Add(v5);
			}
			this.isCatch = new List<int>();
			var count6 = br.ReadInt16();
			for(var i = 0; i < count6; i++)
			{
				var v6 = br.ReadInt32();
				this.isCatch.Add(v6);
			}
			this.frequency = br.ReadInt32();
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
