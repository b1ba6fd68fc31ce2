using System.Collections.Generic;
using System.IO;

namespace ILGame {
    public class ConfigTaskMonsterDropsVO : ConfigVOBase {
        public int task;
        public int map;
        public int monster;
        public List<List<int>> fall;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                task = br.ReadInt32();
            }
            {
                map = br.ReadInt32();
            }
            {
                monster = br.ReadInt32();
            }
            {
                fall = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            fall.Add(list1);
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
#else
            {
                task = br.ReadInt32();
            }
            {
                map = br.ReadInt32();
            }
            {
                monster = br.ReadInt32();
            }
            {
                fall = new List<List<int>>();
            }
            int fallLen = br.ReadInt16();
            for (int listLen = 0; listLen < fallLen; listLen++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        fall.Add(subItem);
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
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
