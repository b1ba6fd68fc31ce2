/*
 * Reads three integers, a nested reward table, then three more integers. The table's length comes
 * from the stream, so price, giftintegral and buytimes are read from the right place only if every
 * row count before them is correct. parse forwards to the empty parseExt.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigNewPreferentialVO : ConfigVOBase
    {
        public int id;
        public int days;
        public int odds;
        public List<List<int>> reward;
        public int price;
        public int giftintegral;
        public int buytimes;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            days = br.ReadInt32();
            odds = br.ReadInt32();
            this.reward = new List<List<int>>();
            // A row or column count of zero or less is treated as empty, not as an error.
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var rewardList = new List<int>();
                reward.Add(rewardList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpreward = br.ReadInt32();
                    rewardList.Add(intTmpreward);

                }

            }

            price = br.ReadInt32();
            giftintegral = br.ReadInt32();
            buytimes = br.ReadInt32();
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
