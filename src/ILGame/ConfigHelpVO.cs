namespace ILGame
{
	/// <summary>
	/// 帮助
	/// </summary>
	public class ConfigHelpVO : ConfigVOBase {
		public int id;
	
		/// <summary>
		/// 标题
		/// </summary>
		public int title;
	
		/// <summary>
		/// 内容
		/// </summary>
		public int content;
	
		/// <summary>
		/// Three Int32 values in table order: id, title, content.
		/// </summary>
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id= br.ReadInt32();
			this.title= br.ReadInt32();
			this.content= br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
