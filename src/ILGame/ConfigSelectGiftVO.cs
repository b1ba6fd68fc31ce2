/*
 * Decodes one selectable gift entry: ten Int32 fields read in declaration order, 40 bytes per
 * record with no variable-length parts. parse forwards to parseExt, whose body is empty.
 */
using System.IO;

namespace ILGame
{
    public class ConfigSelectGiftVO : ConfigVOBase
    {
        public int id;
        public int itemLib;
        public int title;
        public int index;
        public int isBinding;
        public int rewardId;
        public int petNum;
        public int quality;
        public int equipQuality;
        public int RunHorse;
        /// <summary>
        /// Throws EndOfStreamException if fewer than 40 bytes remain, after assigning the fields
        /// read before the shortfall.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            this.itemLib = br.ReadInt32();
            this.title = br.ReadInt32();
            this.index = br.ReadInt32();
            this.isBinding = br.ReadInt32();
            this.rewardId = br.ReadInt32();
            this.petNum = br.ReadInt32();
            this.quality = br.ReadInt32();
            this.equipQuality = br.ReadInt32();
            this.RunHorse = br.ReadInt32();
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
