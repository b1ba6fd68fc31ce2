/*
 * Holds one row of the fort reward table. readFromBytes reads ID, then the flat Int32 list
 * RewardRank behind a 16-bit count, then the nested list Reward, where each inner list has its own
 * 16-bit count. parse runs after the read and changes no field.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 要塞奖励表 类
    /// </summary>
    public class ConfigFortRewardVO : ConfigVOBase {
        /// <summary>
        /// 表格ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 前三名家族编号- 【1，2，3，0，0，12】
        /// </summary>
        public List<int> RewardRank;
        /// <summary>
        /// 奖励列表- 【物品id，物品数量】
        /// </summary>
        public List<List<int>> Reward;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.ID = br.ReadInt32();
            this.RewardRank = new List<int>();
            // RewardRank is a flat list whose length comes from the stream. A count of 6 reads six
            // Int32 values, and zeros are kept as ordinary entries.
            int RewardRankLen = br.ReadInt16();
            for(int RewardRank_i=0;RewardRank_i<RewardRankLen;RewardRank_i++)
            {
              int RewardRank_Element = br.ReadInt32();
              RewardRank.Add(RewardRank_Element);
            }
            this.Reward = new List<List<int>>();
            // Reward starts right after the last RewardRank value. An outer count of 1 followed by
            // inner count 2 and values 300 and 10 gives [[300,10]].
            int RewardLen = br.ReadInt16();
            for(int Reward_i=0;Reward_i<RewardLen;Reward_i++)
            {
              {
                List<int> Reward_Element = new List<int>();
                Reward.Add(Reward_Element);
                // An inner count of 0 adds an empty inner list to Reward instead of skipping the
                // entry.
                int Reward_ElementLen = br.ReadInt16();
                for(int Reward_Element_i=0;Reward_Element_i<Reward_ElementLen;Reward_Element_i++)
                {
                  int Reward_Element_Element = br.ReadInt32();
                  Reward_Element.Add(Reward_Element_Element);
                }
              }
            }
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        public void parse() {
            parseExt();
        }

        private void parseExt() {
        }
    }
}
