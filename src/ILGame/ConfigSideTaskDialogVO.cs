/*
 * Decodes one side-task dialog line: eight Int32 fields read in declaration order, a fixed 32-byte
 * record. parse forwards to parseExt, whose body is empty.
 */
using System.IO;

namespace ILGame
{
    public class ConfigSideTaskDialogVO : ConfigVOBase
    {
        public int Id;
        public int TalkId;
        public int Content;
        public int NodeId;
        public int Jump;
        public int Name;
        public int NpcIds;
        public int NpcNames;
        /// <summary>
        /// Name, NpcIds and NpcNames are read as single Int32 values, not strings or lists, so each
        /// takes exactly four bytes.
        /// </summary>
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
            parseExt();
        }
        //扩展区域:开始
        private void parseExt()
        {
        }
        //扩展区域:结束
    }
}
