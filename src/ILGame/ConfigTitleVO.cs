using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame {
    public class ConfigTitleVO : ConfigVOBase {
        public int id;
        public int titleName;
        public int titleType;
        public int text;
        public int titleGet;
        public List<int> isMutex;
        public int canPreview;
        public int isUse;
        public int number;
        public int time;
        public int timeText;
        public string titleIMage;
        public List<List<int>> attri;
        public int bg;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                titleName = br.ReadInt32();
            }
            {
                titleType = br.ReadInt32();
            }
            {
                text = br.ReadInt32();
            }
            {
                titleGet = br.ReadInt32();
            }
            {
                isMutex = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        isMutex.Add(item);
                    }
                }
            }
            {
                canPreview = br.ReadInt32();
            }
            {
                isUse = br.ReadInt32();
            }
            {
                number = br.ReadInt32();
            }
            {
                time = br.ReadInt32();
            }
            {
                timeText = br.ReadInt32();
            }
            {
                int len_titleIMage = br.ReadInt16();
                byte[] arr_titleIMage = br.ReadBytes(len_titleIMage);
                titleIMage = Encoding.UTF8.GetString(arr_titleIMage);
            }
            {
                attri = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            attri.Add(list1);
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
                bg = br.ReadInt32();
            }
#else
            {
                id = br.ReadInt32();
            }
            {
                titleName = br.ReadInt32();
            }
            {
                titleType = br.ReadInt32();
            }
            {
                text = br.ReadInt32();
            }
            {
                titleGet = br.ReadInt32();
            }
            {
                isMutex = new List<int>();
            }
            int isMutexLen = br.ReadInt16();
            for (int listLen = 0; listLen < isMutexLen; listLen++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    isMutex.Add(item);
                }
            }
            {
                canPreview = br.ReadInt32();
            }
            {
                isUse = br.ReadInt32();
            }
            {
                number = br.ReadInt32();
            }
            {
                time = br.ReadInt32();
            }
            {
                timeText = br.ReadInt32();
            }
            {
                int len = br.ReadInt16();
                byte[] arr_titleIMage = br.ReadBytes(len);
                titleIMage = Encoding.UTF8.GetString(arr_titleIMage);
            }
            {
                attri = new List<List<int>>();
            }
            int attriLen = br.ReadInt16();
            for (int listLen1 = 0; listLen1 < attriLen; listLen1++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        attri.Add(subItem);
                        int len1 = (int)br.ReadInt16();
                        for (int i = 0; i < len1; i++) {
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
                bg = br.ReadInt32();
            }
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
