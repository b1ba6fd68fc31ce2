/*
 * Fills one table row from a binary stream in declaration order: four lists, seven ints, two
 * strings and two final ints. Every list and string is allocated even when its count is 0, so a
 * completed read leaves no list or string null. If ReadInt16 or ReadInt32 runs past the end of the
 * stream it throws EndOfStreamException, and fields read before that keep their new values. parse
 * only calls parseExt, whose body is empty.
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
	public class ConfigMonthlyCardVO : ConfigVOBase
	{
		
		public int id;
		/// <summary>
		/// 立即领奖
		/// </summary>
		public List<int> directReward;
		/// <summary>
		/// 每日奖励
		/// </summary>
		public List<List<int>> dailyReward;
		/// <summary>
		/// 角色永久buffid
		/// </summary>
		public List<int> buffid;
		/// <summary>
		/// 特权
		/// </summary>
		public List<int> privilege;
		/// <summary>
		/// 特权文字
		/// </summary>
		public int privilegename;
		/// <summary>
		/// 生效天数
		/// </summary>
		public int day;
		/// <summary>
		/// 元宝购买
		/// </summary>
		public int buy;
		/// <summary>
		/// 减半购买
		/// </summary>
		public int halfBuy;
		/// <summary>
		/// 购买特权
		/// </summary>
		public int prerogative;
		/// <summary>
		/// 钻石购买
		/// </summary>
		public int prerogativeTikApple;
		/// <summary>
		/// 原价
		/// </summary>
		public int originalprice;
		/// <summary>
		/// 月卡背景图
		/// </summary>
		public string bimage;
		/// <summary>
		/// 角标icon
		/// </summary>
		public string icon;
		/// <summary>
		/// 排序
		/// </summary>
		public int ShowNum;
		/// <summary>
		/// 角标
		/// </summary>
		public int isShow;
				
		public void readFromBytes(BinaryReader br)
		{
			this.id = br.ReadInt32();
			this.directReward = new List<int>();
			var count1 = br.ReadInt16();
			for(var i = 0; i < count1; i++)
			{
				var v3 = br.ReadInt32();
				this.directReward.Add(v3);
			}
			// Nested list read as an Int16 row count, each row with its own Int16 count; counts 2,
			// 3, 1 give one row of three values and one row of one.
			this.dailyReward = new List<List<int>>();
			var count4 = br.ReadInt16();
			for(var i = 0; i < count4; i++)
			{
				var list5 = new List<int>();
				this.dailyReward.Add(list5);
				var count5 = br.ReadInt16();
				for(var j = 0; j < count5; j++)
				{
					var v6 = br.ReadInt32();
					list5.Add(v6);
				}
			}
			this.buffid = new List<int>();
			var count7 = br.ReadInt16();
			for(var i = 0; i < count7; i++)
			{
				var v7 = br.ReadInt32();
				this.buffid.Add(v7);
			}
			this.privilege = new List<int>();
			var count8 = br.ReadInt16();
			for(var i = 0; i < count8; i++)
			{
				var v8 = br.ReadInt32();
				this.privilege.Add(v8);
			}
			this.privilegename = br.ReadInt32();
			this.day = br.ReadInt32();
			this.buy = br.ReadInt32();
			this.halfBuy = br.ReadInt32();
			this.prerogative = br.ReadInt32();
			this.prerogativeTikApple = br.ReadInt32();
			this.originalprice = br.ReadInt32();
			// Two strings follow, each an Int16 byte count and that many UTF-8 bytes; the order
			// bimage then icon must match the writer.
			var bytesLength9 = br.ReadInt16();
			var bytes9 = br.ReadBytes((int)bytesLength9);
			this.bimage = Encoding.UTF8.GetString(bytes9);
			var bytesLength10 = br.ReadInt16();
			var bytes10 = br.ReadBytes((int)bytesLength10);
			this.icon = Encoding.UTF8.GetString(bytes10);
			// These last two ints come after the strings, so a wrong string length shifts both.
			this.ShowNum = br.ReadInt32();
			this.isShow = br.ReadInt32();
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
