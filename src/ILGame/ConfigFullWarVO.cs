/*
 * Holds one row of the full-war table. readFromBytes reads ID and integral as Int32 values, then
 * reward as a nested list: a 16-bit outer count, and for each inner list a 16-bit count followed
 * by its Int32 values. parse runs after the read and changes no field.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 满贯厮杀表 类
    /// </summary>
    public class ConfigFullWarVO : ConfigVOBase {
        /// <summary>
        /// 数据ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 满足条件
        /// </summary>
        public int integral;
        /// <summary>
        /// 奖励
        /// </summary>
        public List<List<int>> reward;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.ID = br.ReadInt32();
            this.integral = br.ReadInt32();
            this.reward = new List<List<int>>();
            // An outer count of 0 gives an empty reward list and ends the row right there.
            int rewardLen = br.ReadInt16();
            for(int reward_i=0;reward_i<rewardLen;reward_i++)
            {
              {
                List<int> reward_Element = new List<int>();
                reward.Add(reward_Element);
                // Each inner count applies only to its own list. Counts 2 and then 3 read five
                // values in total, split as [a,b] and [c,d,e].
                int reward_ElementLen = br.ReadInt16();
                for(int reward_Element_i=0;reward_Element_i<reward_ElementLen;reward_Element_i++)
                {
                  int reward_Element_Element = br.ReadInt32();
                  reward_Element.Add(reward_Element_Element);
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
