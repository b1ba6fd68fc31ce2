using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame {
    public class ConfigTribeMapVO : ConfigVOBase {
        public int id;
        public int rect_x;
        public int rect_y;
        public string thename;
        public int rect_width;
        public int rect_height;
        public int campId;
        public int flagposition;
        public int point;
        public List<List<int>> lifepoint;
        public int npcid;
        public int level;
        public List<int> link;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                rect_x = br.ReadInt32();
            }
            {
                rect_y = br.ReadInt32();
            }
            {
                int len_thename = br.ReadInt16();
                byte[] arr_thename = br.ReadBytes(len_thename);
                thename = Encoding.UTF8.GetString(arr_thename);
            }
            {
                rect_width = br.ReadInt32();
            }
            {
                rect_height = br.ReadInt32();
            }
            {
                campId = br.ReadInt32();
            }
            {
                flagposition = br.ReadInt32();
            }
            {
                point = br.ReadInt32();
            }
            {
                lifepoint = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            lifepoint.Add(list1);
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
                npcid = br.ReadInt32();
            }
            {
                level = br.ReadInt32();
            }
            {
                link = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        link.Add(item);
                    }
                }
            }
#else
            {
                id = br.ReadInt32();
            }
            {
                rect_x = br.ReadInt32();
            }
            {
                rect_y = br.ReadInt32();
            }
            {
                int len = br.ReadInt16();
                byte[] arr_thename = br.ReadBytes(len);
                thename = Encoding.UTF8.GetString(arr_thename);
            }
            {
                rect_width = br.ReadInt32();
            }
            {
                rect_height = br.ReadInt32();
            }
            {
                campId = br.ReadInt32();
            }
            {
                flagposition = br.ReadInt32();
            }
            {
                point = br.ReadInt32();
            }
            {
                lifepoint = new List<List<int>>();
            }
            int lifepointLen = br.ReadInt16();
            for (int listLen = 0; listLen < lifepointLen; listLen++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        lifepoint.Add(subItem);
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
                npcid = br.ReadInt32();
            }
            {
                level = br.ReadInt32();
            }
            {
                link = new List<int>();
            }
            int linkLen = br.ReadInt16();
            for (int listLen1 = 0; listLen1 < linkLen; listLen1++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    link.Add(item);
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
