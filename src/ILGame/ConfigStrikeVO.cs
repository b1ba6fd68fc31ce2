/*
 * Holds one ConfigStrikeVO row read from a binary stream: ID, GroupID, Name and Map as Int32, the
 * flat rect list, then rect_x, rect_y, rect_width and rect_height as four more Int32 values. parse
 * only forwards to parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigStrikeVO : ConfigVOBase
    {
        public int ID;
        public int GroupID;
        public int Name;
        public int Map;
        public List<int> rect;
        public int rect_x;
        public int rect_y;
        public int rect_width;
        public int rect_height;

        public void readFromBytes(BinaryReader br)
        {
            ID = br.ReadInt32();
            GroupID = br.ReadInt32();
            Name = br.ReadInt32();
            Map = br.ReadInt32();
            rect = new List<int>();
            // rect has its own Int16 count and is read before, and separately from, the four rect_
            // fields.
            var rect_Length = br.ReadInt16();
            for (var rect_i = 0; rect_i < rect_Length; rect_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                rect.Add(item_item);
            }
            rect_x = br.ReadInt32();
            rect_y = br.ReadInt32();
            rect_width = br.ReadInt32();
            rect_height = br.ReadInt32();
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
