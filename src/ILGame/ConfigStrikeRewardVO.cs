/*
 * Holds one ConfigStrikeRewardVO row. readFromBytes reads an Int32 ID followed by the reward
 * table. parse only forwards to parseExt, whose body is empty.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace ILGame
{
    public class ConfigStrikeRewardVO : ConfigVOBase
    {
        public int ID;
        public List<List<int>> reward;

        public void readFromBytes(BinaryReader br)
        {
            ID = br.ReadInt32();
            this.reward = new List<List<int>>();
            // Table layout is an Int16 row count, then for each row an Int16 count and its Int32
            // values; [[5]] is stored as 1, 1, 5 in 8 bytes.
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
