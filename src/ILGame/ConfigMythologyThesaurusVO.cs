/*
 * Fills one row from a binary stream: id, type, index and rank as Int32, then attrGrow as a nested
 * list, then attrExtraGrow. parse only calls parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigMythologyThesaurusVO : ConfigVOBase
	{
		
		public int id;
		/// <summary>
		/// 类型
		/// </summary>
		public int type;
		/// <summary>
		/// 排位
		/// </summary>
		public int index;
		/// <summary>
		/// 阶级
		/// </summary>
		public int rank;
		/// <summary>
		/// 属性加成
		/// </summary>
		public List<List<int>> attrGrow;
		/// <summary>
		/// 额外属性加成
		/// </summary>
		public int attrExtraGrow;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.type = br.ReadInt32();
			this.index = br.ReadInt32();
			this.rank = br.ReadInt32();
			// Row count first, then each row's count and values; counts 1 then 3 read one row of
			// three ints, and attrExtraGrow follows them.
			this.attrGrow = new List<List<int>>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.attrGrow.Add(list2);
				var count2 = br.ReadInt16();
				for(var j = 0; j < count2; j++)
				{
					var v3 = br.ReadInt32();
					list2.Add(v3);
				}
			}
			this.attrExtraGrow = br.ReadInt32();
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
