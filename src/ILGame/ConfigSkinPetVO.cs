/*
 * Holds one ConfigSkinPetVO row and fills it from a binary stream. readFromBytes reads the fields
 * strictly in declaration order: seven little-endian Int32 values, the AddAtt table, topik and
 * needbuy, then the price table. parse may be called afterwards, but it only forwards to parseExt,
 * whose body is empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigSkinPetVO : ConfigVOBase
    {
        public int id;
        public int name;
        public int orderIndex;
        public int skinGet;
        public int text;
        public int canPreview;
        public int canOpen;
        public List<List<int>> AddAtt;
        public int topik;
        public int needbuy;
        public List<List<int>> price;

        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            name = br.ReadInt32();
            orderIndex = br.ReadInt32();
            skinGet = br.ReadInt32();
            text = br.ReadInt32();
            canPreview = br.ReadInt32();
            canOpen = br.ReadInt32();
            this.AddAtt = new List<List<int>>();
            // Each table is stored as an Int16 row count, then for each row an Int16 count and
            // that many Int32 values. For [[1,2],[3]] that is 2, 2, 1, 2, 1, 3, taking 2 + 10 + 6
            // = 18 bytes. A zero or negative count gives an empty list.
            var AddAtt_Length = br.ReadInt16();
            for (var AddAtt_i = 0; AddAtt_i < AddAtt_Length; AddAtt_i ++)
            {
                List<int> AddAtt_item = new List<int>();
                // The row is added before its values are read, so a stream that ends partway
                // through leaves a partly filled row in AddAtt.
                this.AddAtt.Add(AddAtt_item);
                var AddAtt_item_Length = br.ReadInt16();
                for (var AddAtt_item_i = 0; AddAtt_item_i < AddAtt_item_Length; AddAtt_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    AddAtt_item.Add(item_item);
                }
            }
            topik = br.ReadInt32();
            needbuy = br.ReadInt32();
            this.price = new List<List<int>>();
            var price_Length = br.ReadInt16();
            for (var price_i = 0; price_i < price_Length; price_i ++)
            {
                List<int> price_item = new List<int>();
                this.price.Add(price_item);
                var price_item_Length = br.ReadInt16();
                for (var price_item_i = 0; price_item_i < price_item_Length; price_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    price_item.Add(item_item);
                }
            }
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
