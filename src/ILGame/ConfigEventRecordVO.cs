/*
 * Reads an Int32 id, then a UTF-8 string stored as an Int16 byte count followed by that many
 * bytes; parse only runs the empty parseExt.
 */
namespace ILGame
{
    using System.IO;
    using System.Text;

    public class ConfigEventRecordVO : ConfigVOBase
    {
        public int id;
        public string eventId;

        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            int count = br.ReadInt16();
            byte[] bytes = br.ReadBytes(count);
            this.eventId = Encoding.UTF8.GetString(bytes);
        }

        public void parse()
        {
            this.parseExt();
        }

        private void parseExt()
        {
        }
    }
}
