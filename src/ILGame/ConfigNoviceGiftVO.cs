/*
 * Reads four integers, two nested integer tables (reward, then price) and a final buytimes
 * integer, in that order. parse forwards to the empty parseExt.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigNoviceGiftVO : ConfigVOBase
    {
        public int id;
        public int taskType;
        public int days;
        public int odds;
        public List<List<int>> reward;
        public List<List<int>> price;
        public int buytimes;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            taskType = br.ReadInt32();
            days = br.ReadInt32();
            odds = br.ReadInt32();
            this.reward = new List<List<int>>();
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

            // price is a nested table like reward, read with the same Int16 row count and per-row
            // Int16 lengths, so a row can hold several values rather than one amount.
            this.price = new List<List<int>>();
            for (var i = br.ReadInt16(); i > 0; i--)
            {
                var priceList = new List<int>();
                price.Add(priceList);

                for (var j = br.ReadInt16(); j > 0; j--)
                {
                    var intTmpprice = br.ReadInt32();
                    priceList.Add(intTmpprice);

                }

            }

            // buytimes comes after both tables, so where it is read from depends on every count
            // read before it.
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
