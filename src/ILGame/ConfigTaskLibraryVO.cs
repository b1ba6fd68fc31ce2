using System.Collections.Generic;
using System.IO;

namespace ILGame {
    public class ConfigTaskLibraryVO : ConfigVOBase {
        public int id;
        public int type;
        public int group;
        public int weight;
        public int access;
        public int finishFront;
        public int frequency;
        public int taskNpcID;
        public int battleNPCID;
        public int dialog;
        public List<int> wayfinding;
        public List<List<int>> taskfinding;
        public List<List<int>> questItems;
        public List<List<int>> DelItem;
        public List<List<int>> DelPet;
        public int panelDisplay;
        public int description;
        public int parentTasks;
        public int dialogName;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                type = br.ReadInt32();
            }
            {
                group = br.ReadInt32();
            }
            {
                weight = br.ReadInt32();
            }
            {
                access = br.ReadInt32();
            }
            {
                finishFront = br.ReadInt32();
            }
            {
                frequency = br.ReadInt32();
            }
            {
                taskNpcID = br.ReadInt32();
            }
            {
                battleNPCID = br.ReadInt32();
            }
            {
                dialog = br.ReadInt32();
            }
            {
                wayfinding = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        wayfinding.Add(item);
                    }
                }
            }
            {
                taskfinding = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            taskfinding.Add(list1);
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
                questItems = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            questItems.Add(list1);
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
                DelItem = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            DelItem.Add(list1);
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
                DelPet = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            DelPet.Add(list1);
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
                panelDisplay = br.ReadInt32();
            }
            {
                description = br.ReadInt32();
            }
            {
                parentTasks = br.ReadInt32();
            }
            {
                dialogName = br.ReadInt32();
            }
#else
            {
                id = br.ReadInt32();
            }
            {
                type = br.ReadInt32();
            }
            {
                group = br.ReadInt32();
            }
            {
                weight = br.ReadInt32();
            }
            {
                access = br.ReadInt32();
            }
            {
                finishFront = br.ReadInt32();
            }
            {
                frequency = br.ReadInt32();
            }
            {
                taskNpcID = br.ReadInt32();
            }
            {
                battleNPCID = br.ReadInt32();
            }
            {
                dialog = br.ReadInt32();
            }
            {
                wayfinding = new List<int>();
            }
            int wayfindingLen = br.ReadInt16();
            for (int listLen = 0; listLen < wayfindingLen; listLen++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    wayfinding.Add(item);
                }
            }
            {
                taskfinding = new List<List<int>>();
            }
            int taskfindingLen = br.ReadInt16();
            for (int listLen1 = 0; listLen1 < taskfindingLen; listLen1++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        taskfinding.Add(subItem);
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
                questItems = new List<List<int>>();
            }
            int questItemsLen = br.ReadInt16();
            for (int listLen2 = 0; listLen2 < questItemsLen; listLen2++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        questItems.Add(subItem);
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
                DelItem = new List<List<int>>();
            }
            int DelItemLen = br.ReadInt16();
            for (int listLen3 = 0; listLen3 < DelItemLen; listLen3++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        DelItem.Add(subItem);
                        int len2 = (int)br.ReadInt16();
                        for (int i = 0; i < len2; i++) {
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
                DelPet = new List<List<int>>();
            }
            int DelPetLen = br.ReadInt16();
            for (int listLen4 = 0; listLen4 < DelPetLen; listLen4++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        DelPet.Add(subItem);
                        int len3 = (int)br.ReadInt16();
                        for (int i = 0; i < len3; i++) {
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
                panelDisplay = br.ReadInt32();
            }
            {
                description = br.ReadInt32();
            }
            {
                parentTasks = br.ReadInt32();
            }
            {
                dialogName = br.ReadInt32();
            }
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
