/*
 * Reads id and LibraryId, a nested reward table, then five Int32 values ending with runHorse.
 * parse forwards to the empty parseExt.
 */
using ILGame;
using System.Collections.Generic;
using System.IO;

namespace ILGame
{
    public class ConfigPanicBuyingLibraryVO : ConfigVOBase
    {
        public int id;
        public int LibraryId;
        public List<List<int>> reward;
        public int weight;
        public int price;
        public int Quantity;
        public int currency;
        public int runHorse;
        public void readFromBytes(BinaryReader br)
        {
            id = br.ReadInt32();
            LibraryId = br.ReadInt32();
            this.reward = new List<List<int>>();
            // reward is an Int16 row count followed, per row, by an Int16 length and that many
            // Int32 values. The five scalars after it, 20 bytes, begin where the last row ends.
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

            weight = br.ReadInt32();
            price = br.ReadInt32();
            Quantity = br.ReadInt32();
            currency = br.ReadInt32();
            runHorse = br.ReadInt32();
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
