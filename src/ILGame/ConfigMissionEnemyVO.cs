/*
 * Fills one table row from a binary stream: readFromBytes reads every field in declaration order,
 * so the writer's byte layout must keep that same order or each later field is misread. parse is
 * meant to follow reading and only calls parseExt, whose body is empty.
 */
using System.Text;
using System.Collections.Generic;
using System.Numerics;
using System.IO;
using QL;


// @ConfigEditor:ClientConfigGenerator
namespace ILGame 
{
	[HotFix(false, false)]
	public class ConfigMissionEnemyVO : ConfigVOBase
	{
		
		public int id;
		/// <summary>
		/// 名称
		/// </summary>
		public int name;
		/// <summary>
		/// 头像
		/// </summary>
		public string icon_pethead;
		/// <summary>
		/// 品阶
		/// </summary>
		public int petQuality;
		/// <summary>
		/// 对战模式
		/// </summary>
		public int mode;
		/// <summary>
		/// 地系阵法职业
		/// </summary>
		public int earth;
		/// <summary>
		/// 水系阵法职业
		/// </summary>
		public int water;
		/// <summary>
		/// 火系阵法职业
		/// </summary>
		public int fire;
		/// <summary>
		/// 风系阵法职业
		/// </summary>
		public int wind;
		/// <summary>
		/// 技能
		/// </summary>
		public List<List<int>> magicSkill;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.name = br.ReadInt32();
			// Strings are an Int16 byte count, then that many UTF-8 bytes; a count of 0 gives an
			// empty string and a negative one makes ReadBytes throw.
			var bytesLength1 = br.ReadInt16();
			var bytes1 = br.ReadBytes((int)bytesLength1);
			this.icon_pethead = Encoding.UTF8.GetString(bytes1);
			this.petQuality = br.ReadInt32();
			this.mode = br.ReadInt32();
			this.earth = br.ReadInt32();
			this.water = br.ReadInt32();
			this.fire = br.ReadInt32();
			this.wind = br.ReadInt32();
			this.magicSkill = new List<List<int>>();
			// Row count, then for each row its own Int16 count and Int32 values; counts 2, then 1
			// with value 7, then 0 give [[7], []].
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var list2 = new List<int>();
				this.magicSkill.Add(list2);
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
