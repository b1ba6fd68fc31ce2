using System.Collections.Generic;
using System.IO;

namespace ILGame {
    public class ConfigTransferPetVO : ConfigVOBase {
        public int id;
        public int level;
        public int mapId;
        public int petId;
        public int petName;
        public int typeId;
        public List<int> tranferCoordinate;
        public int monsterId;
        public List<int> monsterBaseId;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                level = br.ReadInt32();
            }
            {
                mapId = br.ReadInt32();
            }
            {
                petId = br.ReadInt32();
            }
            {
                petName = br.ReadInt32();
            }
            {
                typeId = br.ReadInt32();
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
            {
                monsterId = br.ReadInt32();
            }
            {
                monsterBaseId = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        monsterBaseId.Add(item);
                    }
                }
            }
#else
            {
                id = br.ReadInt32();
            }
            {
                level = br.ReadInt32();
            }
            {
                mapId = br.ReadInt32();
            }
            {
                petId = br.ReadInt32();
            }
            {
                petName = br.ReadInt32();
            }
            {
                typeId = br.ReadInt32();
            }
            {
                tranferCoordinate = new List<int>();
            }
            int tranferCoordinateLen = br.ReadInt16();
            for (int listLen = 0; listLen < tranferCoordinateLen; listLen++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    tranferCoordinate.Add(item);
                }
            }
            {
                monsterId = br.ReadInt32();
            }
            {
                monsterBaseId = new List<int>();
            }
            int monsterBaseIdLen = br.ReadInt16();
            for (int listLen1 = 0; listLen1 < monsterBaseIdLen; listLen1++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    monsterBaseId.Add(item);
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
