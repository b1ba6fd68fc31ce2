/*
 * Holds one row of guide-task configuration, read sequentially by readFromBytes from a binary
 * stream, after which parse runs an empty extension step. Integers are Int32, list lengths are
 * Int16 prefixes, and strings are an Int16 byte length followed by UTF-8 bytes. Any change to the
 * field order must match the writer of the data, because each read starts where the previous one
 * stopped.
 */
namespace ILGame
{
	/// <summary>
	/// 引导任务
	/// </summary>
	public class ConfigGuideTaskVO : ConfigVOBase {
		public int Id;
	
		/// <summary>
		/// 后置任务
		/// </summary>
		public int nextTask;
	
		/// <summary>
		/// 类型
		/// </summary>
		public int type;
	
		/// <summary>
		/// 接取触发
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<string>> accept;
	
		/// <summary>
		/// 完成调用
		/// </summary>
		public string finish;
	
		/// <summary>
		/// 组队玩法ID
		/// </summary>
		public int teamId;
	
		public int automatic;
	
		public int taskName;
	
		public int taskDescription;
	
		/// <summary>
		/// 任务库描述
		/// </summary>
		public int taskLibDesc;
	
		/// <summary>
		/// 寻路
		/// </summary>
		public System.Collections.Generic.List<int> wayfinding;
	
		/// <summary>
		/// 寻路
		/// </summary>
		public int taskNpcID;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.Id= br.ReadInt32();
			this.nextTask= br.ReadInt32();
			this.type= br.ReadInt32();
			this.accept= new System.Collections.Generic.List<System.Collections.Generic.List<string>>();
			// accept is a list of string lists: Int16 outer count, then per row an Int16 string
			// count, then each string as length-prefixed UTF-8.
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<string>();
				this.accept.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					// A length of 0 gives an empty string; a negative length makes
					// BinaryReader.ReadBytes throw ArgumentOutOfRangeException, and a stream that
					// ends early returns fewer bytes than asked.
					int lenitem = br.ReadInt16();
					byte[] bitem = br.ReadBytes(lenitem);
					string item = System.Text.Encoding.UTF8.GetString(bitem);
					list.Add(item);
				}
			}
			// finish uses the same length-prefixed UTF-8 form, so "abc" would be stored as the
			// Int16 value 3 followed by three bytes.
			int lenfinish = br.ReadInt16();
			byte[] bfinish = br.ReadBytes(lenfinish);
			this.finish = System.Text.Encoding.UTF8.GetString(bfinish);
			this.teamId= br.ReadInt32();
			this.automatic= br.ReadInt32();
			this.taskName= br.ReadInt32();
			this.taskDescription= br.ReadInt32();
			this.taskLibDesc= br.ReadInt32();
			this.wayfinding= new System.Collections.Generic.List<int>();
			// wayfinding is a flat list: one Int16 count, then that many Int32 values, read after
			// the five Int32 fields above.
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.wayfinding.Add(item);
			}
			this.taskNpcID= br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
