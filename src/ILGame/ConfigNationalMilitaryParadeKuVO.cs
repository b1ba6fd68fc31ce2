/*
 * Fills one row from a binary stream: five Int32 fields id, moduleId, layoutType, sort and
 * nameType, then the flat list monsterId, then parameter, then the flat list shout. parse only
 * calls parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigNationalMilitaryParadeKuVO : ConfigVOBase
	{
		
		public int id;
		/// <summary>
		/// 模型池
		/// </summary>
		public int moduleId;
		/// <summary>
		/// 排布规则
		/// </summary>
		public int layoutType;
		/// <summary>
		/// 排布顺序
		/// </summary>
		public int sort;
		/// <summary>
		/// 取名称规则
		/// </summary>
		public int nameType;
		/// <summary>
		/// 取模型ID(列表)
		/// </summary>
		public List<int> monsterId;
		/// <summary>
		/// 取模型参数
		/// </summary>
		public int parameter;
		/// <summary>
		/// 随机喊话
		/// </summary>
		public List<int> shout;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.moduleId = br.ReadInt32();
			this.layoutType = br.ReadInt32();
			this.sort = br.ReadInt32();
			this.nameType = br.ReadInt32();
			// Each flat list is an Int16 count, then that many Int32 values; a count of 2 reads 8
			// bytes of values, and a count of 0 or less leaves an empty list.
			this.monsterId = new List<int>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var v2 = br.ReadInt32();
				this.monsterId.Add(v2);
			}
			this.parameter = br.ReadInt32();
			this.shout = new List<int>();
			var count2 = br.ReadInt16();
			for(var i = 0; i < count2; i++)
			{
				var v3 = br.ReadInt32();
				this.shout.Add(v3);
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
