/*
 * Holds one row of guide-step configuration, read by readFromBytes as a fixed sequence of Int32
 * values, length-prefixed UTF-8 strings, flat Int32 lists and nested lists, then passed to parse,
 * whose extension step is empty. Every list and string carries its own Int16 length prefix and
 * nothing marks field boundaries, so the read order here is the only thing that keeps each value
 * in its field. Inserting, removing or reordering a read shifts every later field.
 */
namespace ILGame
{
	/// <summary>
	/// 引导配置
	/// </summary>
	public class ConfigGuideVO : ConfigVOBase {
		public int id;
	
		public int guideId;
	
		/// <summary>
		/// 完成条件
		/// </summary>
		public int finishedCondition;
	
		/// <summary>
		/// 强制
		/// </summary>
		public int force;
	
		/// <summary>
		/// 计时停顿
		/// </summary>
		public int timeStop;
	
		/// <summary>
		/// 强制停顿
		/// </summary>
		public int exitStop;
	
		/// <summary>
		/// 手指
		/// </summary>
		public int finger;
	
		/// <summary>
		/// 目标路径
		/// </summary>
		public string targetPath;
	
		/// <summary>
		/// 目标路径(兼容多个组件)
		/// </summary>
		public string targetPathListSub;
	
		/// <summary>
		/// 路径参数
		/// </summary>
		public System.Collections.Generic.List<int> targetParams;
	
		/// <summary>
		/// 是否隐藏其他界面
		/// </summary>
		public int IsHideOtherWindow;
	
		/// <summary>
		/// 触发条件
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<string>> triggerCondition;
	
		/// <summary>
		/// 跳过条件
		/// </summary>
		public System.Collections.Generic.List<System.Collections.Generic.List<int>> skipCondition;
	
		public string background;
	
		/// <summary>
		/// 界面类型
		/// </summary>
		public int frames;
	
		/// <summary>
		/// 界面参数
		/// </summary>
		public System.Collections.Generic.List<int> frameParams;
	
		/// <summary>
		/// 界面参数1
		/// </summary>
		public string frameParams1;
	
		public int bgm;
	
		public int soundEffect;
	
		public int content;
	
		public int time;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id= br.ReadInt32();
			this.guideId= br.ReadInt32();
			this.finishedCondition= br.ReadInt32();
			this.force= br.ReadInt32();
			this.timeStop= br.ReadInt32();
			this.exitStop= br.ReadInt32();
			this.finger= br.ReadInt32();
			// Strings are an Int16 byte count then UTF-8 bytes; a count of 0 gives an empty string
			// and a negative count makes ReadBytes throw.
			int lentargetPath = br.ReadInt16();
			byte[] btargetPath = br.ReadBytes(lentargetPath);
			this.targetPath = System.Text.Encoding.UTF8.GetString(btargetPath);
			// targetPathListSub is read as one string; any splitting of it into several parts is
			// not done here.
			int lentargetPathListSub = br.ReadInt16();
			byte[] btargetPathListSub = br.ReadBytes(lentargetPathListSub);
			this.targetPathListSub = System.Text.Encoding.UTF8.GetString(btargetPathListSub);
			// targetParams is an Int16 count followed by that many Int32 values; a count of 0 or
			// less leaves it empty.
			this.targetParams= new System.Collections.Generic.List<int>();
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.targetParams.Add(item);
			}
			this.IsHideOtherWindow= br.ReadInt32();
			this.triggerCondition= new System.Collections.Generic.List<System.Collections.Generic.List<string>>();
			// triggerCondition nests strings: an Int16 row count, then per row an Int16 string
			// count, then each string length-prefixed; for example rows 1, strings 2 yields one
			// row of two strings.
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<string>();
				this.triggerCondition.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int lenitem = br.ReadInt16();
					byte[] bitem = br.ReadBytes(lenitem);
					string item = System.Text.Encoding.UTF8.GetString(bitem);
					list.Add(item);
				}
			}
			this.skipCondition= new System.Collections.Generic.List<System.Collections.Generic.List<int>>();
			// skipCondition has the same nested layout but with Int32 items instead of strings.
			for (int i = br.ReadInt16(); i > 0; i--) {
				var list = new System.Collections.Generic.List<int>();
				this.skipCondition.Add(list);
				for (int j = br.ReadInt16(); j > 0; j--) {
					int item;
					item= br.ReadInt32();
					list.Add(item);
				}
			}
			// background is read between the nested lists and frames, so it must stay in this
			// position to line up with the stream.
			int lenbackground = br.ReadInt16();
			byte[] bbackground = br.ReadBytes(lenbackground);
			this.background = System.Text.Encoding.UTF8.GetString(bbackground);
			this.frames= br.ReadInt32();
			this.frameParams= new System.Collections.Generic.List<int>();
			// frameParams is a flat Int32 list with its own Int16 count, independent of the string
			// frameParams1 read next.
			for (int i = br.ReadInt16(); i > 0; i--) {
				int item;
				item= br.ReadInt32();
				this.frameParams.Add(item);
			}
			int lenframeParams1 = br.ReadInt16();
			byte[] bframeParams1 = br.ReadBytes(lenframeParams1);
			this.frameParams1 = System.Text.Encoding.UTF8.GetString(bframeParams1);
			// These four Int32 fields close the row; the next row's data starts right after time.
			this.bgm= br.ReadInt32();
			this.soundEffect= br.ReadInt32();
			this.content= br.ReadInt32();
			this.time= br.ReadInt32();
		}
		
		public void parse() {
			parseExt();
		}

		private void parseExt() {
		}
	}
}
