/*
 * Holds one ConfigTaskControlVO row. readFromBytes reads type, weight and number as three
 * little-endian Int32 values, 12 bytes in all, and parse only forwards to the empty parseExt.
 */
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigTaskControlVO : ConfigVOBase
    {
        public int type;
        public int weight;
        public int number;

        public void readFromBytes(BinaryReader br)
        {
            type = br.ReadInt32();
            weight = br.ReadInt32();
            number = br.ReadInt32();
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
