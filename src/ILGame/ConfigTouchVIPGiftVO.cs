using System.IO;

namespace ILGame {
    public class ConfigTouchVIPGiftVO : ConfigVOBase {
        public int ID;
        public int payID;
        public int name;
        public int bubble;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                ID = br.ReadInt32();
            }
            {
                payID = br.ReadInt32();
            }
            {
                name = br.ReadInt32();
            }
            {
                bubble = br.ReadInt32();
            }
#else
            {
                ID = br.ReadInt32();
            }
            {
                payID = br.ReadInt32();
            }
            {
                name = br.ReadInt32();
            }
            {
                bubble = br.ReadInt32();
            }
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
