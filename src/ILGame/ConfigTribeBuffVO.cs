using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame {
    public class ConfigTribeBuffVO : ConfigVOBase {
        public int id;
        public int type;
        public int level;
        public int indexes;
        public int name;
        public int describe;
        public List<int> unattribute;
        public int attribute;
        public string BUFFimage;
        public int currency;
        public List<int> diamonds;
        public int usestype;
        public string colour;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                type = br.ReadInt32();
            }
            {
                level = br.ReadInt32();
            }
            {
                indexes = br.ReadInt32();
            }
            {
                name = br.ReadInt32();
            }
            {
                describe = br.ReadInt32();
            }
            {
                unattribute = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        unattribute.Add(item);
                    }
                }
            }
            {
                attribute = br.ReadInt32();
            }
            {
                int len_BUFFimage = br.ReadInt16();
                byte[] arr_BUFFimage = br.ReadBytes(len_BUFFimage);
                BUFFimage = Encoding.UTF8.GetString(arr_BUFFimage);
            }
            {
                currency = br.ReadInt32();
            }
            {
                diamonds = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        diamonds.Add(item);
                    }
                }
            }
            {
                usestype = br.ReadInt32();
            }
            {
                int len_colour = br.ReadInt16();
                byte[] arr_colour = br.ReadBytes(len_colour);
                colour = Encoding.UTF8.GetString(arr_colour);
            }
#else
            {
                id = br.ReadInt32();
            }
            {
                type = br.ReadInt32();
            }
            {
                level = br.ReadInt32();
            }
            {
                indexes = br.ReadInt32();
            }
            {
                name = br.ReadInt32();
            }
            {
                describe = br.ReadInt32();
            }
            {
                unattribute = new List<int>();
            }
            int unattributeLen = br.ReadInt16();
            for (int listLen = 0; listLen < unattributeLen; listLen++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    unattribute.Add(item);
                }
            }
            {
                attribute = br.ReadInt32();
            }
            {
                int len = br.ReadInt16();
                byte[] arr_BUFFimage = br.ReadBytes(len);
                BUFFimage = Encoding.UTF8.GetString(arr_BUFFimage);
            }
            {
                currency = br.ReadInt32();
            }
            {
                diamonds = new List<int>();
            }
            int diamondsLen = br.ReadInt16();
            for (int listLen1 = 0; listLen1 < diamondsLen; listLen1++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    diamonds.Add(item);
                }
            }
            {
                usestype = br.ReadInt32();
            }
            {
                int len = br.ReadInt16();
                byte[] arr_colour = br.ReadBytes(len);
                colour = Encoding.UTF8.GetString(arr_colour);
            }
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
