/*
 * Holds one dictionary record: seven integers, a UTF-8 string and a trailing integer, read in that
 * order by readFromBytes.
 */
using System.IO;
using System.Text;
using Zero;

namespace ILGame {
	public class ConfigDictionaryVO : ConfigVOBase
	{
		public int id;
		public int type;
		public int groupId;
		public int groupName;
		public int subsetId;
		public int subsetName;
		public int introduce;
		public string eventType;
		public int eventValue1;

		public void readFromBytes(BinaryReader br) 
		{
			this.id = br.ReadInt32();
			this.type = br.ReadInt32();
			this.groupId = br.ReadInt32();
			this.groupName = br.ReadInt32();
			this.subsetId = br.ReadInt32();
			this.subsetName = br.ReadInt32();
			this.introduce = br.ReadInt32();
			// eventType is a 16-bit count followed by UTF-8 bytes. The count is in bytes, not
			// characters, so three Chinese characters need a count of 9.
			int eventTypeByteLength = br.ReadInt16();
			byte[] eventTypeTemp =br.ReadBytes(eventTypeByteLength);
			this.eventType = Encoding.UTF8.GetString(eventTypeTemp);
			this.eventValue1 = br.ReadInt32();
		}

		public void parse()
		{
			this.parseExt ();
		}

		private void parseExt()
		{
		}

		public ConfigDictionaryVO()
		{
		}

	}
}
