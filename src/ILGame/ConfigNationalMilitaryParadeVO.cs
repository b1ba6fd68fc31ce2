using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	/// <summary>
	/// Parade row made of six Int32 fields, 24 bytes per row.
	/// </summary>
	[HotFix(false, false)]
	public class ConfigNationalMilitaryParadeVO : ConfigVOBase
	{
		
		public int id;
		/// <summary>
		/// 顺序表
		/// </summary>
		public int sort;
		/// <summary>
		/// 队伍类型
		/// </summary>
		public int moduleType;
		/// <summary>
		/// 报名队伍
		/// </summary>
		public int module;
		/// <summary>
		/// 描述
		/// </summary>
		public int des;
		/// <summary>
		/// 备用不使用
		/// </summary>
		public int type;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.sort = br.ReadInt32();
			this.moduleType = br.ReadInt32();
			this.module = br.ReadInt32();
			this.des = br.ReadInt32();
			// type is still read even though it is marked unused, because skipping it would shift
			// the next row.
			this.type = br.ReadInt32();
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
