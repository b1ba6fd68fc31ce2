/*
 * Fills one row from a binary stream: id and Weekdays, the flat list assignment, the nested list
 * reward, then describe. parse only calls parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigNationalDayTaskVO : ConfigVOBase
	{
		
		public int id;
		/// <summary>
		/// 星期
		/// </summary>
		public int Weekdays;
		/// <summary>
		/// 任务轴
		/// </summary>
		public List<int> assignment;
		/// <summary>
		/// 奖励
		/// </summary>
		public List<List<int>> reward;
		/// <summary>
		/// 描述
		/// </summary>
		public int describe;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.Weekdays = br.ReadInt32();
			// A flat list is one Int16 count, then that many Int32 values.
			this.assignment = new List<int>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var v2 = br.ReadInt32();
				this.assignment.Add(v2);
			}
			// A nested list adds a per-row count; counts 2, 1, 0 with one value v give [[v], []].
			this.reward = new List<List<int>>();
			var count3 = br.ReadInt16();
			for(var i = 0; i < count3; i++)
			{
				var list4 = new List<int>();
				this.reward.Add(list4);
				var count4 = br.ReadInt16();
				for(var j = 0; j < count4; j++)
				{
					var v5 = br.ReadInt32();
					list4.Add(v5);
				}
			}
			this.describe = br.ReadInt32();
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
