/*
 * Holds one record of an ID and a list of integer lists, and each list level carries its own
 * 16-bit count prefix.
 */
using System.Collections.Generic;
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigDialogueVO : ConfigVOBase
	{
		public int ID;
		public List<List<int>> taskpanelid;

		public void readFromBytes(BinaryReader br) 
		{
			this.ID = br.ReadInt32();
			this.taskpanelid = new List<List<int>>();
			int taskpanelidLength = br.ReadInt16();
			for(int jj = 0; jj < taskpanelidLength; jj++)
			{
				// Each inner list is added before it is filled. For counts 2, then 3 and 1, the
				// stream holds 2, then 3 and three ints, then 1 and one int.
				List<int> taskpanelid1 = new List<int>();
				this.taskpanelid.Add(taskpanelid1);
				int taskpanelid1Length = br.ReadInt16();
				for(int kk = 0; kk < taskpanelid1Length; kk++)
				{
					int taskpanelid1Item = br.ReadInt32();
					taskpanelid1.Add(taskpanelid1Item);
				}
			}
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDialogueVO()
		{
		}

	}
}
