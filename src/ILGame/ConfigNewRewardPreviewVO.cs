/*
 * Reads three consecutive Int32 values, 12 bytes in total, into id, type and petID. parse forwards
 * to the empty parseExt.
 */
using ILGame;
using System.IO;

namespace ILGame
{
    public class ConfigNewRewardPreviewVO : ConfigVOBase
    {
        public int id;
        public int type;
        public int petID;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            type = br.ReadInt32();
            petID = br.ReadInt32();
        }
        public void parse()
        {
            parseExt();
        }
        void parseExt()
        {

        }
    }
}
