/*
 * Holds one encounter record: an id, a scene id and a rectangle, a nested groupid list, then seven
 * integers. readFromBytes reads them strictly in this order, and parse only forwards to an empty
 * hook.
 */
using System.Collections.Generic;
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigEncountVO : ConfigVOBase
	{
		public int id;
		public int scene_id;
		public int rect_x;
		public int rect_y;
		public int rect_width;
		public int rect_height;
		public List<List<int>> groupid;
		public int prob_min;
		public int prob_max;
		public int enemymaxnum;
		public int enemy_group;
		public int event_end;
		public int event_now;
		public int zorder;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			this.scene_id = br.ReadInt32();
			this.rect_x = br.ReadInt32();
			this.rect_y = br.ReadInt32();
			this.rect_width = br.ReadInt32();
			this.rect_height = br.ReadInt32();
			this.groupid = new List<List<int>>();
			// Unlike ConfigEncountProbabilityVO, a nested list follows the rectangle, so the two
			// readers cannot be swapped. Counts 1 and 2 take 2 + 2 + 8 bytes here.
			int groupidLength = br.ReadInt16();
			for(int jj = 0; jj < groupidLength; jj++)
			{
				List<int> groupid1 = new List<int>();
				this.groupid.Add(groupid1);
				int groupid1Length = br.ReadInt16();
				for(int kk = 0; kk < groupid1Length; kk++)
				{
					int groupid1Item = br.ReadInt32();
					groupid1.Add(groupid1Item);
				}
			}
			// The seven trailing integers start only after the whole groupid list, so their byte
			// offset changes from record to record.
			this.prob_min = br.ReadInt32();
			this.prob_max = br.ReadInt32();
			this.enemymaxnum = br.ReadInt32();
			this.enemy_group = br.ReadInt32();
			this.event_end = br.ReadInt32();
			this.event_now = br.ReadInt32();
			this.zorder = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigEncountVO()
		{
		}

	}
}
