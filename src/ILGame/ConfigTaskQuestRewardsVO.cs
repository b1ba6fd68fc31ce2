using System.Collections.Generic;
using System.IO;

namespace ILGame {
    public class ConfigTaskQuestRewardsVO : ConfigVOBase {
        public int id;
        public int numberTasks;
        public List<List<int>> rewards;
        public int weight;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                numberTasks = br.ReadInt32();
            }
            {
                rewards = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            rewards.Add(list1);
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
#else
            {
                id = br.ReadInt32();
            }
            {
                numberTasks = br.ReadInt32();
            }
            {
                rewards = new List<List<int>>();
            }
            int rewardsLen = br.ReadInt16();
            for (int listLen = 0; listLen < rewardsLen; listLen++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        rewards.Add(subItem);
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
#endif
        }

        public void parse() {
            parseExt();
        }

        private void parseExt() { }
    }
}
