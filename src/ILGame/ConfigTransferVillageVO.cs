using System.Collections.Generic;
using System.IO;

namespace ILGame {
    public class ConfigTransferVillageVO : ConfigVOBase {
        public int id;
        public List<int> buttonSite;
        public int coordinateName;
        public int level;
        public int mapId;
        public int mapName;
        public int mapType;
        public List<int> tranferCoordinate;

        public void readFromBytes(BinaryReader br) {
#if NODE_GEN
            {
                id = br.ReadInt32();
            }
            {
                buttonSite = new List<int>();
                int len = (int)br.ReadInt16();
                for (int i = 0; i < len; i++) {
                    {
                        int item;
                        item = br.ReadInt32();
                        buttonSite.Add(item);
                    }
                }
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
                mapType = br.ReadInt32();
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
                buttonSite = new List<int>();
            }
            int buttonSiteLen = br.ReadInt16();
            for (int listLen = 0; listLen < buttonSiteLen; listLen++) {
                ;
                {
                    int item;
                    item = br.ReadInt32();
                    buttonSite.Add(item);
                }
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
                mapType = br.ReadInt32();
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
