/*
 * Fills one row from a binary stream as five Int32 values in declaration order, id, tab, quality,
 * level and Exp, so each record takes 20 bytes; parse only calls parseExt, whose body is empty.
 */
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigMythologyExpVO : ConfigVOBase
	{
		
		public int id;
		/// <summary>
		/// 部位
		/// </summary>
		public int tab;
		/// <summary>
		/// 品质
		/// </summary>
		public int quality;
		/// <summary>
		/// 等级
		/// </summary>
		public int level;
		/// <summary>
		/// 升级所需经验
		/// </summary>
		public int Exp;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.tab = br.ReadInt32();
			this.quality = br.ReadInt32();
			this.level = br.ReadInt32();
			this.Exp = br.ReadInt32();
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
