using System.Collections.Generic;

namespace ILGame
{
	/// <summary>
	/// 道具表
	/// </summary>
	public class ConfigItemVO : ConfigVOBase {
		public int id;
	
		/// <summary>
		/// 名称
		/// </summary>
		public int name;
	
		/// <summary>
		/// 描述
		/// </summary>
		public int description;
	
		/// <summary>
		/// 道具类型
		/// </summary>
		public int type;
	
		/// <summary>
		/// 类型名称
		/// </summary>
		public int typeName;
	
		/// <summary>
		/// 折算价格
		/// </summary>
		public int cost;
	
		/// <summary>
		/// 获得途径
		/// </summary>
		public List<int> haveAccess;
	
		/// <summary>
		/// 界面ID
		/// </summary>
		public int OpenWindow;
	
		/// <summary>
		/// 挑战目标ID
		/// </summary>
		public int targetSelect;
	
		public string factionName;
	
		/// <summary>
		/// 参数args
		/// </summary>
		public string argument;
	
		/// <summary>
		/// 不绑定
		/// </summary>
		public bool unbind;
	
		public bool canMergeFrom;
	
		/// <summary>
		/// 装备栏
		/// </summary>
		public int equipIndex;
	
		/// <summary>
		/// 图标
		/// </summary>
		public int icon;
	
		/// <summary>
		/// 宣传
		/// </summary>
		public int publicity;
	
		/// <summary>
		/// 1是不是宝典，
		/// </summary>
		public bool isThesaurus;
	
		/// <summary>
		/// 是否弹窗提示,  1有;0无
		/// </summary>
		public int discard;
	
		/// <summary>
		/// 品质
		/// </summary>
		public int itemQuality;
	
		/// <summary>
		/// 最低等级
		/// </summary>
		public int minLevel;
	
		public int overlap;
	
		/// <summary>
		/// 可使用状态，1：能在背包展示并使用。2：能在背包展示不能使用。3：不在背包展示
		/// </summary>
		public int useshow;
	
		public int countdown;
	
		public int diamondShopId;
	
		public int place;
	
		/// <summary>
		/// 放入神话部位
		/// </summary>
		public int mythologyTab;
	
		/// <summary>
		/// Booleans take one byte each and strings an Int16 length plus UTF-8 bytes, so the record
		/// size varies; the read order must match the table.
		/// </summary>
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id= br.ReadInt32();
			this.name= br.ReadInt32();
			this.description= br.ReadInt32();
			this.type= br.ReadInt32();
			this.typeName= br.ReadInt32();
			this.cost= br.ReadInt32();
			this.haveAccess= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.haveAccess.Add(item);
			}
			this.OpenWindow= br.ReadInt32();
			this.targetSelect= br.ReadInt32();
			int lenfactionName = br.ReadInt16();
			byte[] bfactionName = br.ReadBytes(lenfactionName);
			this.factionName = System.Text.Encoding.UTF8.GetString(bfactionName);
			int lenargument = br.ReadInt16();
			byte[] bargument = br.ReadBytes(lenargument);
			this.argument = System.Text.Encoding.UTF8.GetString(bargument);
			// unbind and canMergeFrom are adjacent one-byte booleans, and isThesaurus is another
			// single byte further on.
			this.unbind= br.ReadBoolean();
			this.canMergeFrom= br.ReadBoolean();
			this.equipIndex= br.ReadInt32();
			this.icon= br.ReadInt32();
			this.publicity= br.ReadInt32();
			this.isThesaurus= br.ReadBoolean();
			this.discard= br.ReadInt32();
			this.itemQuality= br.ReadInt32();
			this.minLevel= br.ReadInt32();
			this.overlap= br.ReadInt32();
			this.useshow= br.ReadInt32();
			this.countdown= br.ReadInt32();
			this.diamondShopId= br.ReadInt32();
			this.place= br.ReadInt32();
			this.mythologyTab= br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
			
		}
	}
}
