/*
 * Holds one duty record: three integers, a length-prefixed task list and six integers, read by
 * readFromBytes in that order.
 */
using System.Collections.Generic;
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigDutiesVO : ConfigVOBase
	{
		public int id;
		public int taskname;
		public int timetype;
		public List<int> task;
		public int exe;
		public int usetype;
		public int refresh;
		public int goNPC;
		public int goInterface;
		public int goTips;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			this.taskname = br.ReadInt32();
			this.timetype = br.ReadInt32();
			this.task = new List<int>();
			// task is a 16-bit count followed by that many 32-bit integers. With a count of 4, the
			// reader moves 18 bytes before it reads exe. A fresh list replaces any earlier one.
			int taskLength = br.ReadInt16();
			for(int taskIndex = 0; taskIndex < taskLength; taskIndex++)
			{
				int taskItem = br.ReadInt32();
				this.task.Add(taskItem);
			}
			this.exe = br.ReadInt32();
			this.usetype = br.ReadInt32();
			this.refresh = br.ReadInt32();
			this.goNPC = br.ReadInt32();
			this.goInterface = br.ReadInt32();
			this.goTips = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDutiesVO()
		{
		}

	}
}
