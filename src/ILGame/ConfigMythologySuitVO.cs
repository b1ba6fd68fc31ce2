/*
 * Fills one row from a binary stream: five Int32 fields id, suit, name, rank and num, then attr as
 * a nested list, with nothing read after it. parse only calls parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigMythologySuitVO : ConfigVOBase
	{
		
		public int id;
		/// <summary>
		/// 套装ID
		/// </summary>
		public int suit;
		/// <summary>
		/// 套装名称
		/// </summary>
		public int name;
		/// <summary>
		/// 套装等级
		/// </summary>
		public int rank;
		/// <summary>
		/// 套装效果件数
		/// </summary>
		public int num;
		/// <summary>
		/// 属性
		/// </summary>
		public List<List<int>> attr;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.suit = br.ReadInt32();
			this.name = br.ReadInt32();
			this.rank = br.ReadInt32();
			this.num = br.ReadInt32();
			// attr is an Int16 row count, then per row an Int16 count and its Int32 values; a row
			// count of 0 leaves an empty list.
			this.attr = new List<List<int>>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.attr.Add(list2);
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
