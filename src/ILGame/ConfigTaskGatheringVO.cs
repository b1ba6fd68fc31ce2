/*
 * Holds one ConfigTaskGatheringVO row. readFromBytes reads ID, taskId, item, interval and eventId
 * as five consecutive little-endian Int32 values, 20 bytes per record. parse only forwards to
 * parseExt, whose body is empty.
 */
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigTaskGatheringVO : ConfigVOBase
    {
        public int ID;
        public int taskId;
        public int item;
        public int interval;
        public int eventId;

        public void readFromBytes(BinaryReader br)
        {
            ID = br.ReadInt32();
            taskId = br.ReadInt32();
            item = br.ReadInt32();
            interval = br.ReadInt32();
            eventId = br.ReadInt32();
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
