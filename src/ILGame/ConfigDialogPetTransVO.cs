/*
 * Holds one record of eight 32-bit integers. readFromBytes reads them in a fixed order that
 * differs from ConfigDialogBuluVO's (here Content comes third), so the two layouts cannot share a
 * byte stream. parse only calls an empty hook.
 */
using System.IO;
using Zero;

namespace ILGame {
	public class ConfigDialogPetTransVO : ConfigVOBase
	{
		public int Id;
		public int TalkId;
		public int Content;
		public int NodeId;
		public int Jump;
		public int Name;
		public int NpcIds;
		public int NpcNames;

		public void readFromBytes(BinaryReader br) 
		{
			this.Id = br.ReadInt32();
			this.TalkId = br.ReadInt32();
			this.Content = br.ReadInt32();
			this.NodeId = br.ReadInt32();
			this.Jump = br.ReadInt32();
			this.Name = br.ReadInt32();
			this.NpcIds = br.ReadInt32();
			this.NpcNames = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDialogPetTransVO()
		{
		}

	}
}
