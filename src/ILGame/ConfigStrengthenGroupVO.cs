/*
 * Holds one ConfigStrengthenGroupVO row read from a binary stream: four Int32 values (ID,
 * itemName, itemIcon and count), then the itemID table. parse only forwards to parseExt, whose
 * body is empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigStrengthenGroupVO : ConfigVOBase
    {
        public int ID;
        public int itemName;
        public int itemIcon;
        public int count;
        public List<List<int>> itemID;

        public void readFromBytes(BinaryReader br)
        {
            ID = br.ReadInt32();
            itemName = br.ReadInt32();
            itemIcon = br.ReadInt32();
            count = br.ReadInt32();
            this.itemID = new List<List<int>>();
            // itemID is nested: an Int16 row count, then each row's Int16 count and its Int32
            // values. count is read as a separate field and is not compared with the number of
            // rows.
            var itemID_Length = br.ReadInt16();
            for (var itemID_i = 0; itemID_i < itemID_Length; itemID_i ++)
            {
                List<int> itemID_item = new List<int>();
                this.itemID.Add(itemID_item);
                var itemID_item_Length = br.ReadInt16();
                for (var itemID_item_i = 0; itemID_item_i < itemID_item_Length; itemID_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    itemID_item.Add(item_item);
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
