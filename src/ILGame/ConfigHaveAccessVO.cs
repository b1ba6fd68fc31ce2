namespace ILGame
{
	/// <summary>
	/// 其它物品获取途径
	/// </summary>
	public class ConfigHaveAccessVO : ConfigVOBase {
		public int id;
	
		/// <summary>
		/// 1，名字
		/// </summary>
		public int name;
	
		/// <summary>
		/// 图标
		/// </summary>
		public string icon;
	
		/// <summary>
		/// 可通过获得物品的事件
		/// </summary>
		public int eventType;
	
		/// <summary>
		/// 根据可通过获得物品的事件的参数2
		/// </summary>
		public int eventValue1;
	
		/// <summary>
		/// Icon is a UTF-8 string with an Int16 byte length between name and eventType; a zero
		/// length gives an empty string.
		/// </summary>
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id= br.ReadInt32();
			this.name= br.ReadInt32();
			int lenicon = br.ReadInt16();
			byte[] bicon = br.ReadBytes(lenicon);
			this.icon = System.Text.Encoding.UTF8.GetString(bicon);
			this.eventType= br.ReadInt32();
			this.eventValue1= br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
