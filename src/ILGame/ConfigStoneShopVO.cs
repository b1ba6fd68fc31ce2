/*
 * Holds one ConfigStoneShopVO row. readFromBytes fills it from six consecutive little-endian Int32
 * values, 24 bytes per record, in the order id, cost, isBinding, itemID, number, sort. parse only
 * forwards to the empty parseExt.
 */
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigStoneShopVO : ConfigVOBase
    {
        public int id;
        public int cost;
        public int isBinding;
        public int itemID;
        public int number;
        public int sort;

        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            cost = br.ReadInt32();
            isBinding = br.ReadInt32();
            itemID = br.ReadInt32();
            number = br.ReadInt32();
            sort = br.ReadInt32();
        }

        public void parse()
        {
            this.parseExt();
        }
        private void parseExt()
        {
        }
    }
}
