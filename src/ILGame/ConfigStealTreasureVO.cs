/*
 * Holds one ConfigStealTreasureVO row read from a binary stream. readFromBytes reads ID and
 * numberOf as Int32, then three nested tables (reward, rewardsPerNote and pricePerNote) in the
 * same counted layout, and ends with purchaseCeiling. parse only forwards to parseExt, which has
 * an empty body.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigStealTreasureVO : ConfigVOBase
    {
        public int ID;
        public int numberOf;
        public List<List<int>> reward;
        public List<List<int>> rewardsPerNote;
        public List<List<int>> pricePerNote;
        public int purchaseCeiling;

        public void readFromBytes(BinaryReader br)
        {
            ID = br.ReadInt32();
            numberOf = br.ReadInt32();
            this.reward = new List<List<int>>();
            // Table layout: an Int16 row count, then each row as an Int16 count and its Int32
            // values. [[7,1]] is stored as 1, 2, 7, 1, taking 2 + 2 + 8 = 12 bytes. Rows may have
            // different lengths.
            var reward_Length = br.ReadInt16();
            for (var reward_i = 0; reward_i < reward_Length; reward_i ++)
            {
                List<int> reward_item = new List<int>();
                // Each row is added before its values are read, so a stream that ends midway
                // leaves a partial row here, and all later fields keep their defaults.
                this.reward.Add(reward_item);
                var reward_item_Length = br.ReadInt16();
                for (var reward_item_i = 0; reward_item_i < reward_item_Length; reward_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    reward_item.Add(item_item);
                }
            }
            this.rewardsPerNote = new List<List<int>>();
            // The three tables are read independently; the row counts of rewardsPerNote and
            // pricePerNote are not compared.
            var rewardsPerNote_Length = br.ReadInt16();
            for (var rewardsPerNote_i = 0; rewardsPerNote_i < rewardsPerNote_Length; rewardsPerNote_i ++)
            {
                List<int> rewardsPerNote_item = new List<int>();
                this.rewardsPerNote.Add(rewardsPerNote_item);
                var rewardsPerNote_item_Length = br.ReadInt16();
                for (var rewardsPerNote_item_i = 0; rewardsPerNote_item_i < rewardsPerNote_item_Length; rewardsPerNote_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    rewardsPerNote_item.Add(item_item);
                }
            }
            this.pricePerNote = new List<List<int>>();
            var pricePerNote_Length = br.ReadInt16();
            for (var pricePerNote_i = 0; pricePerNote_i < pricePerNote_Length; pricePerNote_i ++)
            {
                List<int> pricePerNote_item = new List<int>();
                this.pricePerNote.Add(pricePerNote_item);
                var pricePerNote_item_Length = br.ReadInt16();
                for (var pricePerNote_item_i = 0; pricePerNote_item_i < pricePerNote_item_Length; pricePerNote_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    pricePerNote_item.Add(item_item);
                }
            }
            purchaseCeiling = br.ReadInt32();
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
