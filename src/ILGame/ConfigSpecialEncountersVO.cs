/*
 * Holds one ConfigSpecialEncountersVO row read from a binary stream. readFromBytes reads id,
 * scene_id and the four rect values as Int32, then the nested groupid table, autoBattle, and the
 * flat couldAuto list. When it returns, the reader is left just past couldAuto.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigSpecialEncountersVO : ConfigVOBase
    {
        public int id;
        public int scene_id;
        public int rect_x;
        public int rect_y;
        public int rect_width;
        public int rect_height;
        public List<List<int>> groupid;
        public int autoBattle;
        public List<int> couldAuto;

        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            scene_id = br.ReadInt32();
            rect_x = br.ReadInt32();
            rect_y = br.ReadInt32();
            rect_width = br.ReadInt32();
            rect_height = br.ReadInt32();
            this.groupid = new List<List<int>>();
            // groupid is nested: an Int16 row count, then for each row an Int16 count and its
            // Int32 values. Rows may differ in length; for example, [[a,b,c],[d]] is stored as 2,
            // 3, a, b, c, 1, d.
            var groupid_Length = br.ReadInt16();
            for (var groupid_i = 0; groupid_i < groupid_Length; groupid_i ++)
            {
                List<int> groupid_item = new List<int>();
                this.groupid.Add(groupid_item);
                var groupid_item_Length = br.ReadInt16();
                for (var groupid_item_i = 0; groupid_item_i < groupid_item_Length; groupid_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    groupid_item.Add(item_item);
                }
            }
            autoBattle = br.ReadInt32();
            couldAuto = new List<int>();
            // couldAuto has a single Int16 count and no per-row counts.
            var couldAuto_Length = br.ReadInt16();
            for (var couldAuto_i = 0; couldAuto_i < couldAuto_Length; couldAuto_i ++)
            {
                int item_item;
                item_item = br.ReadInt32();
                couldAuto.Add(item_item);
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
