/*
 * Reads one dialog record as nine consecutive Int32 values in field declaration order, so
 * reordering the fields shifts every later value. parse forwards to the empty parseExt.
 */
using ILGame;
using System.IO;

namespace ILGame
{
    public class ConfigNewDialogDataVO : ConfigVOBase
    {
        public int Id;
        public int TalkId;
        public int Content;
        public int Jump;
        public int NodeId;
        public int Name;
        public int NpcIds;
        public int NpcNames;
        public int select;
        /// <summary>
        /// Consumes exactly 36 bytes from the reader's current position.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            Id = br.ReadInt32();
            TalkId = br.ReadInt32();
            Content = br.ReadInt32();
            Jump = br.ReadInt32();
            NodeId = br.ReadInt32();
            Name = br.ReadInt32();
            NpcIds = br.ReadInt32();
            NpcNames = br.ReadInt32();
            select = br.ReadInt32();
        }
        public void parse()
        {
            parseExt();
        }
        void parseExt()
        {

        }
    }
}
