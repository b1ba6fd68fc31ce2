/*
 * Holds one ConfigSpoilsWarVO row. readFromBytes reads eleven little-endian Int32 values straight
 * into the fields, so each record is exactly 44 bytes. The read order is the layout; reordering
 * lines would put every later value in the wrong field. parse only forwards to parseExt, which has
 * an empty body.
 */
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigSpoilsWarVO : ConfigVOBase
    {
        public int id;
        public int index;
        public int activityType;
        public int cost;
        public int isBind;
        public int isShow;
        public int itemId;
        public int limitLevel;
        public int limitTime;
        public int limitTotal;
        public int type;

        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            index = br.ReadInt32();
            activityType = br.ReadInt32();
            cost = br.ReadInt32();
            isBind = br.ReadInt32();
            isShow = br.ReadInt32();
            itemId = br.ReadInt32();
            limitLevel = br.ReadInt32();
            limitTime = br.ReadInt32();
            limitTotal = br.ReadInt32();
            type = br.ReadInt32();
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
