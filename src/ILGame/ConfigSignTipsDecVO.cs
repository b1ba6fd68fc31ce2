/*
 * Decodes one sign tip record: seven Int32 fields read in declaration order, a fixed 28-byte
 * record. parse forwards to parseExt, which is empty.
 */
using System.IO;

namespace ILGame
{
    public class ConfigSignTipsDecVO : ConfigVOBase
    {
        public int id;
        public int viewtype;
        public int signtype;
        public int signname;
        public int typeicon;
        public int itemid;
        public int describe;
        /// <summary>
        /// Each field is assigned as soon as its four bytes are read, so a short stream leaves the
        /// later fields unchanged.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            this.viewtype = br.ReadInt32();
            this.signtype = br.ReadInt32();
            this.signname = br.ReadInt32();
            this.typeicon = br.ReadInt32();
            this.itemid = br.ReadInt32();
            this.describe = br.ReadInt32();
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
