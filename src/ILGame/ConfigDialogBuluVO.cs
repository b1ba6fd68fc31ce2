/*
 * Holds one dialogue record read from a binary stream: eight 32-bit integers in a fixed order,
 * followed by one UTF-8 string.
 */
using System.IO;
using System.Text;
using Zero;

namespace ILGame {
	public class ConfigDialogBuluVO : ConfigVOBase
	{
		public int Id;
		public int TalkId;
		public int NodeId;
		public int Jump;
		public int NpcIds;
		public int Name;
		public int NpcNames;
		public int Content;
		public string board;

		public void readFromBytes(BinaryReader br) 
		{
			this.Id = br.ReadInt32();
			this.TalkId = br.ReadInt32();
			this.NodeId = br.ReadInt32();
			this.Jump = br.ReadInt32();
			this.NpcIds = br.ReadInt32();
			this.Name = br.ReadInt32();
			this.NpcNames = br.ReadInt32();
			this.Content = br.ReadInt32();
			// The string is stored as a 16-bit byte count followed by that many UTF-8 bytes, and a
			// count of 0 gives an empty string. Fields must be read in exactly this order, or
			// every later value shifts.
			int boardByteLength = br.ReadInt16();
			byte[] boardTemp =br.ReadBytes(boardByteLength);
			this.board = Encoding.UTF8.GetString(boardTemp);
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDialogBuluVO()
		{
		}

	}
}
