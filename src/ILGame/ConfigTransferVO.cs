using System.Collections.Generic;
using System.IO;

namespace ILGame {
    public class ConfigTransferVO : ConfigVOBase {
        public int id;
        public int coordinateName;
        public int level;
        public int mapId;
        public int mapName;
        public List<int> monsterIds;
        public int require;
        public List<List<int>> tranferCoordinate;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                coordinateName = br.ReadInt32();
            }
            {
                level = br.ReadInt32();
            }
            {
                mapId = br.ReadInt32();
            }
            {
                mapName = br.ReadInt32();
            }
            {
                monsterIds = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        monsterIds.Add(item);
                    }
                }
            }
            {
                require = br.ReadInt32();
            }
            {
                tranferCoordinate = new List<List<int>>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        List<int> list1;
                        {
                            list1 = new List<int>();
                            tranferCoordinate.Add(list1);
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
                id = br.ReadInt32();
            }
            {
                coordinateName = br.ReadInt32();
            }
            {
                level = br.ReadInt32();
            }
            {
                mapId = br.ReadInt32();
            }
            {
                mapName = br.ReadInt32();
            }
            {
                monsterIds = new List<int>();
            }
            int monsterIdsLen = br.ReadInt16();
            for (int listLen = 0; listLen < monsterIdsLen; listLen++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    monsterIds.Add(item);
                }
            }
            {
                require = br.ReadInt32();
            }
            {
                tranferCoordinate = new List<List<int>>();
            }
            int tranferCoordinateLen = br.ReadInt16();
            for (int listLen1 = 0; listLen1 < tranferCoordinateLen; listLen1++) {
                ;
                {
                    List<int> subItem;
                    {
                        subItem = new List<int>();
                        tranferCoordinate.Add(subItem);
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
