using System.IO;

namespace ILGame {
    public class ConfigTribeExplainVO : ConfigVOBase {
        public int id;
        public int typesort;
        public int typename;
        public int labelname;
        public int copywriting;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                typesort = br.ReadInt32();
            }
            {
                typename = br.ReadInt32();
            }
            {
                labelname = br.ReadInt32();
            }
            {
                copywriting = br.ReadInt32();
            }
#else
            {
                id = br.ReadInt32();
            }
            {
                typesort = br.ReadInt32();
            }
            {
                typename = br.ReadInt32();
            }
            {
                labelname = br.ReadInt32();
            }
            {
                copywriting = br.ReadInt32();
            }
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
