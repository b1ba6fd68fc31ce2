/*
 * Reads eight consecutive Int32 values, 32 bytes, into id and then rewardlibrary1 through
 * rewardlibrary7 in their numbered order. parse forwards to the empty parseExt.
 */
using ILGame;
using System.IO;

namespace ILGame
{
    public class ConfigPanicBuyingItemVO : ConfigVOBase
    {
        public int id;
        public int rewardlibrary1;
        public int rewardlibrary2;
        public int rewardlibrary3;
        public int rewardlibrary4;
        public int rewardlibrary5;
        public int rewardlibrary6;
        public int rewardlibrary7;
        /// <summary>
        /// There are no length prefixes, so a successful read always consumes exactly 32 bytes.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            rewardlibrary1 = br.ReadInt32();
            rewardlibrary2 = br.ReadInt32();
            rewardlibrary3 = br.ReadInt32();
            rewardlibrary4 = br.ReadInt32();
            rewardlibrary5 = br.ReadInt32();
            rewardlibrary6 = br.ReadInt32();
            rewardlibrary7 = br.ReadInt32();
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
