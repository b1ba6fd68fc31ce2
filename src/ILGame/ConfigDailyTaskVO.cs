/*
 * Decodes one daily-task config row, the widest record here, from a BinaryReader. Fields are read
 * strictly in declaration order: id and isGetTask, the nested itemAward table, seven ints, the
 * foundNPC list, loop and lvLimit, the expAward string, the taskLevel list, seven more ints, and
 * finally the nested tables taskAward, overAward and overAwardShow. No field carries a tag, so
 * inserting or reordering a field here without the same change in the stored bytes misreads
 * everything after it.
 */
using System.Collections.Generic;


namespace ILGame {
	public class ConfigDailyTaskVO : ConfigVOBase {
		public int id;
		public int isGetTask;
		public System.Collections.Generic.List<List<int>> itemAward;
		public int taskLibID;
		public int taskType;
		public int particularDescription;
		public int taskCome;
		public int taskDescription;
		public int taskLibDesc;
		public int taskName;
		public System.Collections.Generic.List<int> foundNPC;
		public int loop;
		public int lvLimit;
		public string expAward;
		public System.Collections.Generic.List<int> taskLevel;
		public int activitiesDaily;
		public int show;
		public int guideNpc;
		public int guideTitle;
		public int guideDesc;
		public int dayOverTitle;
		public int dayOverDesc;
		public System.Collections.Generic.List<List<int>> taskAward;
		public System.Collections.Generic.List<List<int>> overAward;
		public System.Collections.Generic.List<List<int>> overAwardShow;
	
		public void readFromBytes(System.IO.BinaryReader br) {
			this.id = br.ReadInt32();
			this.isGetTask = br.ReadInt32();
			this.itemAward = new  System.Collections.Generic.List<List<int>>();
			// Each award row has its own 16-bit count. An outer count of 0 reads no inner counts
			// and leaves itemAward empty, not null.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemItemAward = new System.Collections.Generic.List<int>();
				this.itemAward.Add(itemItemAward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemItemAward = br.ReadInt32();
					itemItemAward.Add(itemItemItemAward);
				}
			}
			this.taskLibID = br.ReadInt32();
			this.taskType = br.ReadInt32();
			this.particularDescription = br.ReadInt32();
			this.taskCome = br.ReadInt32();
			this.taskDescription = br.ReadInt32();
			this.taskLibDesc = br.ReadInt32();
			this.taskName = br.ReadInt32();
			this.foundNPC = new  System.Collections.Generic.List<int>();
			// foundNPC is flat: a single count then that many ints, so 2,a,b gives [a,b].
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				int itemFoundNPC = br.ReadInt32();
				this.foundNPC.Add(itemFoundNPC);
			}
			this.loop = br.ReadInt32();
			this.lvLimit = br.ReadInt32();
			// expAward is the only string field and stays text; nothing here parses it into a
			// number. Its 16-bit prefix counts UTF-8 bytes, and a negative value makes ReadBytes
			// throw.
			int len0 = br.ReadInt16();
			byte[] data0 = br.ReadBytes(len0);
			this.expAward = System.Text.Encoding.UTF8.GetString(data0);
			this.taskLevel = new  System.Collections.Generic.List<int>();
			// taskLevel uses the same flat count-then-ints layout as foundNPC.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				int itemTaskLevel = br.ReadInt32();
				this.taskLevel.Add(itemTaskLevel);
			}
			this.activitiesDaily = br.ReadInt32();
			this.show = br.ReadInt32();
			this.guideNpc = br.ReadInt32();
			this.guideTitle = br.ReadInt32();
			this.guideDesc = br.ReadInt32();
			this.dayOverTitle = br.ReadInt32();
			this.dayOverDesc = br.ReadInt32();
			this.taskAward = new  System.Collections.Generic.List<List<int>>();
			// taskAward, overAward and overAwardShow are read back to back with identical nested
			// layouts. If their order in the data differs, one table's rows land in another with
			// no error raised.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemTaskAward = new System.Collections.Generic.List<int>();
				this.taskAward.Add(itemTaskAward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemTaskAward = br.ReadInt32();
					itemTaskAward.Add(itemItemTaskAward);
				}
			}
			this.overAward = new  System.Collections.Generic.List<List<int>>();
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemOverAward = new System.Collections.Generic.List<int>();
				this.overAward.Add(itemOverAward);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemOverAward = br.ReadInt32();
					itemOverAward.Add(itemItemOverAward);
				}
			}
			this.overAwardShow = new  System.Collections.Generic.List<List<int>>();
			// overAwardShow is the final field, so after it the reader sits exactly at the start
			// of whatever follows this row.
			for ( int globalLoopIndex0 = br.ReadInt16(); globalLoopIndex0 > 0 ; globalLoopIndex0--) {
				System.Collections.Generic.List<int> itemOverAwardShow = new System.Collections.Generic.List<int>();
				this.overAwardShow.Add(itemOverAwardShow);
				for ( int globalLoopIndex1 = br.ReadInt16(); globalLoopIndex1 > 0 ; globalLoopIndex1--) {
					int itemItemOverAwardShow = br.ReadInt32();
					itemOverAwardShow.Add(itemItemOverAwardShow);
				}
			}
		}
		
		/// <summary>
		/// parse adds nothing beyond calling the empty parseExt, so all values come from
		/// readFromBytes.
		/// </summary>
		public void parse() {
			parseExt();
		}
		private void parseExt() {
			
		}
	}
}
