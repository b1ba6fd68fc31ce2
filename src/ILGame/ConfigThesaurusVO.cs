using System.Collections.Generic;
using System.IO;

namespace ILGame {
    public class ConfigThesaurusVO : ConfigVOBase {
        public int id;
        public int type;
        public int index;
        public List<List<int>> effect;
        public int weight;
        public int isIntegral;
        public float scoring;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                type = br.ReadInt32();
            }
            {
                index = br.ReadInt32();
            }
            {
                effect = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            effect.Add(list1);
                            int len1 = (int)br.ReadInt16();
                            for (int j = 0; j < len1; j++) {
                                {
                                    int item;
                                    item = br.ReadInt32();
                                    list1.Add(item);
                                }
                            }
                        }
                    }
                }
            }
            {
                weight = br.ReadInt32();
            }
            {
                isIntegral = br.ReadInt32();
            }
            {
                scoring = br.ReadInt32() / 10000F;
            }
#else
            {
                id = br.ReadInt32();
            }
            {
                type = br.ReadInt32();
            }
            {
                index = br.ReadInt32();
            }
            {
                effect = new List<List<int>>();
            }
            int effectLen = br.ReadInt16();
            for (int listLen = 0; listLen < effectLen; listLen++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        effect.Add(subItem);
                        int len = (int)br.ReadInt16();
                        for (int i = 0; i < len; i++) {
                            {
                                int item;
                                item = br.ReadInt32();
                                subItem.Add(item);
                            }
                        }
                    }
                }
            }
            {
                weight = br.ReadInt32();
            }
            {
                isIntegral = br.ReadInt32();
            }
            {
                scoring = br.ReadInt32() / 10000F;
            }
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
