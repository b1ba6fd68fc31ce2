/*
 * Holds one row of the gold pet contest reward table, filled from a binary stream by
 * readFromBytes. After the Int32 id and session come four nested reward lists in a fixed order
 * (reward, reward2V2, reward3V3, reward5V5). Next are three flat Int32 lists (rewardContent,
 * rewardMoney, image), and the row ends with two Int32 values, rewardName and show. Every list
 * starts with a 16-bit count, and nested lists also carry a 16-bit count per inner list, so the
 * offset of each later field depends on all counts before it. The reads must stay in this order to
 * match the byte layout. parse runs afterwards and leaves the fields unchanged.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 金宠大赛奖励表 类
    /// </summary>
    public class ConfigGoldRewardVO : ConfigVOBase {
        /// <summary>
        /// 表格编号
        /// </summary>
        public int id;
        /// <summary>
        /// 第几届金宠大赛
        /// </summary>
        public int session;
        /// <summary>
        /// 第1名奖励
        /// </summary>
        public List<List<int>> reward;
        /// <summary>
        /// 人数达到2人时的奖励
        /// </summary>
        public List<List<int>> reward2V2;
        /// <summary>
        /// 人数达到3人时的奖励
        /// </summary>
        public List<List<int>> reward3V3;
        /// <summary>
        /// 人数达到5人时的奖励
        /// </summary>
        public List<List<int>> reward5V5;
        /// <summary>
        /// 美化奖励内容
        /// </summary>
        public List<int> rewardContent;
        /// <summary>
        /// 金钱奖励
        /// </summary>
        public List<int> rewardMoney;
        /// <summary>
        /// 幻兽形象
        /// </summary>
        public List<int> image;
        /// <summary>
        /// 幻兽种类
        /// </summary>
        public int rewardName;
        /// <summary>
        /// 在主界面处是否显示
        /// </summary>
        public int show;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            // id and session are the only fixed-offset fields: the first 8 bytes of the row.
            this.id = br.ReadInt32();
            this.session = br.ReadInt32();
            this.reward = new List<List<int>>();
            // Nested layout: outer count 2, then inner [1001,1] and [1002,5], gives reward
            // [[1001,1],[1002,5]].
            int rewardLen = br.ReadInt16();
            for(int reward_i=0;reward_i<rewardLen;reward_i++)
            {
              {
                List<int> reward_Element = new List<int>();
                // The inner list is added to reward before it is filled, so the values added below
                // appear in it by reference.
                reward.Add(reward_Element);
                int reward_ElementLen = br.ReadInt16();
                for(int reward_Element_i=0;reward_Element_i<reward_ElementLen;reward_Element_i++)
                {
                  int reward_Element_Element = br.ReadInt32();
                  reward_Element.Add(reward_Element_Element);
                }
              }
            }
            this.reward2V2 = new List<List<int>>();
            // reward2V2 starts right after the last reward value. Its outer count is read
            // independently and may differ from that of reward.
            int reward2V2Len = br.ReadInt16();
            for(int reward2V2_i=0;reward2V2_i<reward2V2Len;reward2V2_i++)
            {
              {
                List<int> reward2V2_Element = new List<int>();
                reward2V2.Add(reward2V2_Element);
                int reward2V2_ElementLen = br.ReadInt16();
                for(int reward2V2_Element_i=0;reward2V2_Element_i<reward2V2_ElementLen;reward2V2_Element_i++)
                {
                  int reward2V2_Element_Element = br.ReadInt32();
                  reward2V2_Element.Add(reward2V2_Element_Element);
                }
              }
            }
            this.reward3V3 = new List<List<int>>();
            // reward3V3 uses the same nested layout. An outer count of 0 gives an empty list, and
            // the next 16-bit value read is the reward5V5 count.
            int reward3V3Len = br.ReadInt16();
            for(int reward3V3_i=0;reward3V3_i<reward3V3Len;reward3V3_i++)
            {
              {
                List<int> reward3V3_Element = new List<int>();
                reward3V3.Add(reward3V3_Element);
                int reward3V3_ElementLen = br.ReadInt16();
                for(int reward3V3_Element_i=0;reward3V3_Element_i<reward3V3_ElementLen;reward3V3_Element_i++)
                {
                  int reward3V3_Element_Element = br.ReadInt32();
                  reward3V3_Element.Add(reward3V3_Element_Element);
                }
              }
            }
            this.reward5V5 = new List<List<int>>();
            // reward5V5 is the last nested block, after which the three flat lists follow.
            int reward5V5Len = br.ReadInt16();
            for(int reward5V5_i=0;reward5V5_i<reward5V5Len;reward5V5_i++)
            {
              {
                List<int> reward5V5_Element = new List<int>();
                reward5V5.Add(reward5V5_Element);
                int reward5V5_ElementLen = br.ReadInt16();
                for(int reward5V5_Element_i=0;reward5V5_Element_i<reward5V5_ElementLen;reward5V5_Element_i++)
                {
                  int reward5V5_Element_Element = br.ReadInt32();
                  reward5V5_Element.Add(reward5V5_Element_Element);
                }
              }
            }
            this.rewardContent = new List<int>();
            // rewardContent is a flat list: a count of 3 followed by three Int32 values gives
            // three entries.
            int rewardContentLen = br.ReadInt16();
            for(int rewardContent_i=0;rewardContent_i<rewardContentLen;rewardContent_i++)
            {
              int rewardContent_Element = br.ReadInt32();
              rewardContent.Add(rewardContent_Element);
            }
            this.rewardMoney = new List<int>();
            // rewardMoney has its own count. Nothing here ties its length to rewardContent or
            // image.
            int rewardMoneyLen = br.ReadInt16();
            for(int rewardMoney_i=0;rewardMoney_i<rewardMoneyLen;rewardMoney_i++)
            {
              int rewardMoney_Element = br.ReadInt32();
              rewardMoney.Add(rewardMoney_Element);
            }
            this.image = new List<int>();
            // image is the last list. Its count decides where the trailing two Int32 fields begin.
            int imageLen = br.ReadInt16();
            for(int image_i=0;image_i<imageLen;image_i++)
            {
              int image_Element = br.ReadInt32();
              image.Add(image_Element);
            }
            // rewardName and show are the final 8 bytes. After them, the reader is at the start of
            // the next record.
            this.rewardName = br.ReadInt32();
            this.show = br.ReadInt32();
        }

        /// <summary>
        /// 解析数据
        /// </summary>
        public void parse() {
            // Call only after readFromBytes. parseExt has no statements here, so no field changes.
            parseExt();
        }

        private void parseExt() {
        }
    }
}
