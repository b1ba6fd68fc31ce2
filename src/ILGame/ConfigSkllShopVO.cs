/*
 * Holds one ConfigSkllShopVO row read from a binary stream: id and skllid, then price, then
 * timetype and open. The read order is the record layout, so moving a line shifts every later
 * field.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigSkllShopVO : ConfigVOBase
    {
        public int id;
        public int skllid;
        public List<int> price;
        public int timetype;
        public int open;

        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            skllid = br.ReadInt32();
            this.price = new List<int>();
            // price is a flat list: an Int16 count, then that many Int32 values. A count of 3
            // takes 2 + 12 bytes.
            var price_Length = br.ReadInt16();
            for (var price_i = 0; price_i < price_Length; price_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                price.Add(item_item);
            }
            timetype = br.ReadInt32();
            open = br.ReadInt32();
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
