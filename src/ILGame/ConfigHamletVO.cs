/*
 * Holds one row of residence configuration, read by readFromBytes as fifteen Int32 fields, four
 * nested Int32 award lists and three flat Int32 lists, then finished by parse, whose extension
 * step is empty. The data has no tags, so each read depends on all earlier reads having consumed
 * exactly the right number of bytes. Changing the order or type of any read here misplaces every
 * field after it.
 */
namespace ILGame
{
	/// <summary>
	/// Pvp官邸
	/// </summary>
	public class ConfigHamletVO : ConfigVOBase {
		public int id;
	
		/// <summary>
		/// 名称
		/// </summary>
		public int name;
	
		/// <summary>
		/// 地图
		/// </summary>
		public int mapId;
	
		/// <summary>
		/// 雕像
		/// </summary>
		public int statueId;
	
		/// <summary>
		/// 报名需满足跨服
		/// </summary>
		public int crossType;
	
		/// <summary>
		/// 报名需满足声望
		/// </summary>
		public int applyReputation;
	
		/// <summary>
		/// 获得声望
		/// </summary>
		public int addReputation;
	
		/// <summary>
		/// 竞价成功邮件
		/// </summary>
		public int bidSuccessMail;
	
		/// <summary>
		/// 竞价失败邮件
		/// </summary>
		public int bidFailMail;
	
		/// <summary>
		/// 库存家族数量
		/// </summary>
		public int clanNum;
	
		/// <summary>
		/// 是否启动竞价
		/// </summary>
		public int isUse;
	
		/// <summary>
		/// 显示地图
		/// </summary>
		public int showMap;
	
		/// <summary>
		/// 发起方PVP组：0战斗力，1玩家
		/// </summary>
		public int pvpType;
	
		/// <summary>
		/// 比赛个数
		/// </summary>
		public int pvpNum;
	
		/// <summary>
		/// 报名结束分钟
		/// </summary>
		public int signUpEndTime;
	
		/// <summary>
		/// 家族战奖励1
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> FamilyWarAward1;
	
		/// <summary>
		/// 家族战奖励2
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> FamilyWarAward2;
	
		/// <summary>
		/// 家族战奖励3
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> FamilyWarAward3;
	
		/// <summary>
		/// 家族战奖励4
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> FamilyWarAward4;
	
		/// <summary>
		/// 领地增益
		/// </summary>
		public System.Collections.Generic.List<int> FamilyPetTimeBUFF;
	
		/// <summary>
		/// 领地头衔
		/// </summary>
		public System.Collections.Generic.List<int> FamilyPetManorTitle;
	
		/// <summary>
		/// 官邸龙纹
		/// </summary>
		public System.Collections.Generic.List<int> FamilyPetManorSkin;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			// The fifteen Int32 reads from id to signUpEndTime take 60 bytes and come before any
			// list.
			this.id= br.ReadInt32();
			this.name= br.ReadInt32();
			this.mapId= br.ReadInt32();
			this.statueId= br.ReadInt32();
			this.crossType= br.ReadInt32();
			this.applyReputation= br.ReadInt32();
			this.addReputation= br.ReadInt32();
			this.bidSuccessMail= br.ReadInt32();
			this.bidFailMail= br.ReadInt32();
			this.clanNum= br.ReadInt32();
			this.isUse= br.ReadInt32();
			this.showMap= br.ReadInt32();
			this.pvpType= br.ReadInt32();
			this.pvpNum= br.ReadInt32();
			this.signUpEndTime= br.ReadInt32();
			// Each award is an Int16 row count, then per row an Int16 count and that many Int32
			// values; for example 2, 2, a, b, 2, c, d gives [[a, b], [c, d]].
			this.FamilyWarAward1= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.FamilyWarAward1.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int item;
					item= br.ReadInt32();
					list.Add(item);
				}
			}
			// FamilyWarAward2 starts right after the last item of FamilyWarAward1 and has its own
			// counts.
			this.FamilyWarAward2= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.FamilyWarAward2.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int item;
					item= br.ReadInt32();
					list.Add(item);
				}
			}
			// FamilyWarAward3 uses the same nested layout and is read after award 2.
			this.FamilyWarAward3= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.FamilyWarAward3.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int item;
					item= br.ReadInt32();
					list.Add(item);
				}
			}
			// FamilyWarAward4 is the last nested list; the flat lists follow it.
			this.FamilyWarAward4= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.FamilyWarAward4.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int item;
					item= br.ReadInt32();
					list.Add(item);
				}
			}
			// The three trailing lists are each an Int16 count followed by that many Int32 values,
			// read in the order buff, title, skin.
			this.FamilyPetTimeBUFF= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.FamilyPetTimeBUFF.Add(item);
			}
			this.FamilyPetManorTitle= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.FamilyPetManorTitle.Add(item);
			}
			this.FamilyPetManorSkin= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.FamilyPetManorSkin.Add(item);
			}
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
