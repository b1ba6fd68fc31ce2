using System.Collections.Generic;
using System.IO;

namespace ILGame {
    public class ConfigTransferEquipVO : ConfigVOBase {
        public int id;
        public int groupName;
        public int subTabName;
        public int mapId;
        public List<int> monsterIds;
        public List<int> tranferCoordinate;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                groupName = br.ReadInt32();
            }
            {
                subTabName = br.ReadInt32();
            }
            {
                mapId = br.ReadInt32();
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
                tranferCoordinate = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        tranferCoordinate.Add(item);
                    }
                }
            }
#else
            {
                id = br.ReadInt32();
            }
            {
                groupName = br.ReadInt32();
            }
            {
                subTabName = br.ReadInt32();
            }
            {
                mapId = br.ReadInt32();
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
                tranferCoordinate = new List<int>();
            }
            int tranferCoordinateLen = br.ReadInt16();
            for (int listLen1 = 0; listLen1 < tranferCoordinateLen; listLen1++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    tranferCoordinate.Add(item);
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
