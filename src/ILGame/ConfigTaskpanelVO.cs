using System.Collections.Generic;
using System.IO;

namespace ILGame {
    public class ConfigTaskpanelVO : ConfigVOBase {
        public int ID;
        public int taskCondition;
        public int taskListRank;
        public int taskName;
        public int transferCondition;
        public List<int> eventId;
        public List<int> eventNo;
        public int mainViewtaskName;
        public int processShows;
        public int isReset;
        public int resetTime;
        public int type;
        public List<List<int>> addItem;
        public List<int> addMoney;
        public List<int> addExp;
        public List<int> addMountExp;
        public List<int> addPetExp;
        public List<List<int>> itemAward;
        public List<List<int>> petAward;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                ID = br.ReadInt32();
            }
            {
                taskCondition = br.ReadInt32();
            }
            {
                taskListRank = br.ReadInt32();
            }
            {
                taskName = br.ReadInt32();
            }
            {
                transferCondition = br.ReadInt32();
            }
            {
                eventId = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        eventId.Add(item);
                    }
                }
            }
            {
                eventNo = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        eventNo.Add(item);
                    }
                }
            }
            {
                mainViewtaskName = br.ReadInt32();
            }
            {
                processShows = br.ReadInt32();
            }
            {
                isReset = br.ReadInt32();
            }
            {
                resetTime = br.ReadInt32();
            }
            {
                type = br.ReadInt32();
            }
            {
                addItem = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            addItem.Add(list1);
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
                addMoney = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        addMoney.Add(item);
                    }
                }
            }
            {
                addExp = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        addExp.Add(item);
                    }
                }
            }
            {
                addMountExp = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        addMountExp.Add(item);
                    }
                }
            }
            {
                addPetExp = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        addPetExp.Add(item);
                    }
                }
            }
            {
                itemAward = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            itemAward.Add(list1);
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
                petAward = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            petAward.Add(list1);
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
                ID = br.ReadInt32();
            }
            {
                taskCondition = br.ReadInt32();
            }
            {
                taskListRank = br.ReadInt32();
            }
            {
                taskName = br.ReadInt32();
            }
            {
                transferCondition = br.ReadInt32();
            }
            {
                eventId = new List<int>();
            }
            int eventIdLen = br.ReadInt16();
            for (int listLen = 0; listLen < eventIdLen; listLen++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    eventId.Add(item);
                }
            }
            {
                eventNo = new List<int>();
            }
            int eventNoLen = br.ReadInt16();
            for (int listLen1 = 0; listLen1 < eventNoLen; listLen1++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    eventNo.Add(item);
                }
            }
            {
                mainViewtaskName = br.ReadInt32();
            }
            {
                processShows = br.ReadInt32();
            }
            {
                isReset = br.ReadInt32();
            }
            {
                resetTime = br.ReadInt32();
            }
            {
                type = br.ReadInt32();
            }
            {
                addItem = new List<List<int>>();
            }
            int addItemLen = br.ReadInt16();
            for (int listLen2 = 0; listLen2 < addItemLen; listLen2++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        addItem.Add(subItem);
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
                addMoney = new List<int>();
            }
            int addMoneyLen = br.ReadInt16();
            for (int listLen3 = 0; listLen3 < addMoneyLen; listLen3++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    addMoney.Add(item);
                }
            }
            {
                addExp = new List<int>();
            }
            int addExpLen = br.ReadInt16();
            for (int listLen4 = 0; listLen4 < addExpLen; listLen4++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    addExp.Add(item);
                }
            }
            {
                addMountExp = new List<int>();
            }
            int addMountExpLen = br.ReadInt16();
            for (int listLen5 = 0; listLen5 < addMountExpLen; listLen5++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    addMountExp.Add(item);
                }
            }
            {
                addPetExp = new List<int>();
            }
            int addPetExpLen = br.ReadInt16();
            for (int listLen6 = 0; listLen6 < addPetExpLen; listLen6++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    addPetExp.Add(item);
                }
            }
            {
                itemAward = new List<List<int>>();
            }
            int itemAwardLen = br.ReadInt16();
            for (int listLen7 = 0; listLen7 < itemAwardLen; listLen7++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        itemAward.Add(subItem);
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
                petAward = new List<List<int>>();
            }
            int petAwardLen = br.ReadInt16();
            for (int listLen8 = 0; listLen8 < petAwardLen; listLen8++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        petAward.Add(subItem);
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
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
