using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ILGame {
    public class ConfigTaskPetTransVO : ConfigVOBase {
        public int Id;
        public int teamId;
        public int taskName;
        public int type;
        public int nextTask;
        public string accept;
        public string finish;
        public int automatic;
        public int canDelete;
        public List<int> helpPoint;
        public List<List<int>> item;
        public List<int> pet;
        public int npcId;
        public int particularDescription;
        public int NpcNames;
        public int taskDescription;
        public int taskLibDesc;
        public int isReset;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                Id = br.ReadInt32();
            }
            {
                teamId = br.ReadInt32();
            }
            {
                taskName = br.ReadInt32();
            }
            {
                type = br.ReadInt32();
            }
            {
                nextTask = br.ReadInt32();
            }
            {
                int len_accept = br.ReadInt16();
                byte[] arr_accept = br.ReadBytes(len_accept);
                accept = Encoding.UTF8.GetString(arr_accept);
            }
            {
                int len_finish = br.ReadInt16();
                byte[] arr_finish = br.ReadBytes(len_finish);
                finish = Encoding.UTF8.GetString(arr_finish);
            }
            {
                automatic = br.ReadInt32();
            }
            {
                canDelete = br.ReadInt32();
            }
            {
                helpPoint = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        helpPoint.Add(item);
                    }
                }
            }
            {
                item = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            item.Add(list1);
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
                pet = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        pet.Add(item);
                    }
                }
            }
            {
                npcId = br.ReadInt32();
            }
            {
                particularDescription = br.ReadInt32();
            }
            {
                NpcNames = br.ReadInt32();
            }
            {
                taskDescription = br.ReadInt32();
            }
            {
                taskLibDesc = br.ReadInt32();
            }
            {
                isReset = br.ReadInt32();
            }
#else
            {
                Id = br.ReadInt32();
            }
            {
                teamId = br.ReadInt32();
            }
            {
                taskName = br.ReadInt32();
            }
            {
                type = br.ReadInt32();
            }
            {
                nextTask = br.ReadInt32();
            }
            {
                int len = br.ReadInt16();
                byte[] arr_accept = br.ReadBytes(len);
                accept = Encoding.UTF8.GetString(arr_accept);
            }
            {
                int len = br.ReadInt16();
                byte[] arr_finish = br.ReadBytes(len);
                finish = Encoding.UTF8.GetString(arr_finish);
            }
            {
                automatic = br.ReadInt32();
            }
            {
                canDelete = br.ReadInt32();
            }
            {
                helpPoint = new List<int>();
            }
            int helpPointLen = br.ReadInt16();
            for (int listLen = 0; listLen < helpPointLen; listLen++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    helpPoint.Add(item);
                }
            }
            {
                item = new List<List<int>>();
            }
            int itemLen = br.ReadInt16();
            for (int listLen1 = 0; listLen1 < itemLen; listLen1++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        item.Add(subItem);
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
                pet = new List<int>();
            }
            int petLen = br.ReadInt16();
            for (int listLen2 = 0; listLen2 < petLen; listLen2++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    pet.Add(item);
                }
            }
            {
                npcId = br.ReadInt32();
            }
            {
                particularDescription = br.ReadInt32();
            }
            {
                NpcNames = br.ReadInt32();
            }
            {
                taskDescription = br.ReadInt32();
            }
            {
                taskLibDesc = br.ReadInt32();
            }
            {
                isReset = br.ReadInt32();
            }
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
