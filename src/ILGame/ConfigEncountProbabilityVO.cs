/*
 * Holds one encounter-probability record: an id, a scene id, a rectangle given as x, y, width and
 * height, and a probability. All are 32-bit integers, read in that order.
 */
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigEncountProbabilityVO : ConfigVOBase
	{
		public int id;
		public int scene_id;
		public int rect_x;
		public int rect_y;
		public int rect_width;
		public int rect_height;
		/// <summary>
		///遇敌概率（万分之 探索）
		/// </summary>
		public int probability;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			this.scene_id = br.ReadInt32();
			this.rect_x = br.ReadInt32();
			this.rect_y = br.ReadInt32();
			this.rect_width = br.ReadInt32();
			this.rect_height = br.ReadInt32();
			// probability is read last, so it sits 24 bytes into each record.
			this.probability = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigEncountProbabilityVO()
		{
		}

	}
}
