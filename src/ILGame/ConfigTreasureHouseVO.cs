using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame {
    public class ConfigTreasureHouseVO : ConfigVOBase {
        public int id;
        public List<int> treeIndex;
        public int firstID;
        public int type1;
        public int type2;
        public int secondID;
        public int goodsType;
        public int goodsType2;
        public string classIcon;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                treeIndex = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        treeIndex.Add(item);
                    }
                }
            }
            {
                firstID = br.ReadInt32();
            }
            {
                type1 = br.ReadInt32();
            }
            {
                type2 = br.ReadInt32();
            }
            {
                secondID = br.ReadInt32();
            }
            {
                goodsType = br.ReadInt32();
            }
            {
                goodsType2 = br.ReadInt32();
            }
            {
                int len_classIcon = br.ReadInt16();
                byte[] arr_classIcon = br.ReadBytes(len_classIcon);
                classIcon = Encoding.UTF8.GetString(arr_classIcon);
            }
#else
            {
                id = br.ReadInt32();
            }
            {
                treeIndex = new List<int>();
            }
            int treeIndexLen = br.ReadInt16();
            for (int listLen = 0; listLen < treeIndexLen; listLen++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    treeIndex.Add(item);
                }
            }
            {
                firstID = br.ReadInt32();
            }
            {
                type1 = br.ReadInt32();
            }
            {
                type2 = br.ReadInt32();
            }
            {
                secondID = br.ReadInt32();
            }
            {
                goodsType = br.ReadInt32();
            }
            {
                goodsType2 = br.ReadInt32();
            }
            {
                int len = br.ReadInt16();
                byte[] arr_classIcon = br.ReadBytes(len);
                classIcon = Encoding.UTF8.GetString(arr_classIcon);
            }
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
