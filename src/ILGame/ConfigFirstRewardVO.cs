/*
 * Holds one row of the first-clear reward table. readFromBytes reads ID and cleared as Int32
 * values, then Reward as a nested list, where each inner list is read from its own 16-bit count
 * and Int32 values. parse follows the read and changes no field.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 首通奖励表 类
    /// </summary>
    public class ConfigFirstRewardVO : ConfigVOBase {
        /// <summary>
        /// 奖励ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 已清剿编号
        /// </summary>
        public int cleared;
        /// <summary>
        /// 任务奖励-【物品ID，物品数量】
        /// </summary>
        public List<List<int>> Reward;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.ID = br.ReadInt32();
            this.cleared = br.ReadInt32();
            this.Reward = new List<List<int>>();
            // Outer count 2, then inner lists [101,5] and [102,1], gives Reward [[101,5],[102,1]].
            // Nothing here enforces a pair shape, so the inner length comes only from the stream.
            int RewardLen = br.ReadInt16();
            for(int Reward_i=0;Reward_i<RewardLen;Reward_i++)
            {
              {
                List<int> Reward_Element = new List<int>();
                Reward.Add(Reward_Element);
                // Each inner count is read right before its values, so a wrong count misaligns
                // every value after it.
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
