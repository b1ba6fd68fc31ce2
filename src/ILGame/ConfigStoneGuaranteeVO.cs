/*
 * Holds one ConfigStoneGuaranteeVO row. readFromBytes reads ID and number as Int32, then the
 * reward table. parse only forwards to parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigStoneGuaranteeVO : ConfigVOBase
    {
        public int ID;
        public int number;
        public List<List<int>> reward;

        public void readFromBytes(BinaryReader br)
        {
            ID = br.ReadInt32();
            number = br.ReadInt32();
            this.reward = new List<List<int>>();
            // reward is an Int16 row count, then for each row an Int16 count and its Int32 values.
            // A row count of 0 leaves an empty but non-null list.
            var reward_Length = br.ReadInt16();
            for (var reward_i = 0; reward_i < reward_Length; reward_i ++)
            {
                List<int> reward_item = new List<int>();
                this.reward.Add(reward_item);
                var reward_item_Length = br.ReadInt16();
                for (var reward_item_i = 0; reward_item_i < reward_item_Length; reward_item_i ++)
                {
                    int item_item;
                    item_item = br.ReadInt32();
                    reward_item.Add(item_item);
                }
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
