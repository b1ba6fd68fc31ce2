/*
 * Holds one row of the feature-teaser table, filled from a binary stream by readFromBytes. The row
 * starts with seven fixed Int32 values. Then come two flat Int32 lists (option, option2), each
 * behind a 16-bit count, and a nested list optionReward, where every inner list has its own 16-bit
 * count. The row ends with three Int32 values: textlimit, submitCd and submitMax. The reads must
 * stay in this exact order to match the byte layout. parse runs after the read and changes no
 * field.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 仙缘预告表 类
    /// </summary>
    public class ConfigFeatureTeasersVO : ConfigVOBase {
        /// <summary>
        /// ID
        /// </summary>
        public int ID;
        /// <summary>
        /// 类型
        /// </summary>
        public int type;
        /// <summary>
        /// 排序
        /// </summary>
        public int sort;
        /// <summary>
        /// 功能名称
        /// </summary>
        public int label;
        /// <summary>
        /// 查看效果1
        /// </summary>
        public int preview1;
        /// <summary>
        /// 查看效果2
        /// </summary>
        public int preview2;
        /// <summary>
        /// 查看效果3
        /// </summary>
        public int preview3;
        /// <summary>
        /// 填写值
        /// </summary>
        public List<int> option;
        /// <summary>
        /// 填写值2
        /// </summary>
        public List<int> option2;
        /// <summary>
        /// 领取奖励
        /// </summary>
        public List<List<int>> optionReward;
        /// <summary>
        /// 限制字数
        /// </summary>
        public int textlimit;
        /// <summary>
        /// 领取最大次数
        /// </summary>
        public int submitCd;
        /// <summary>
        /// 上限次数
        /// </summary>
        public int submitMax;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            // These seven Int32 reads take up the first 28 bytes of the row, with no length
            // prefixes between them.
            this.ID = br.ReadInt32();
            this.type = br.ReadInt32();
            this.sort = br.ReadInt32();
            this.label = br.ReadInt32();
            this.preview1 = br.ReadInt32();
            this.preview2 = br.ReadInt32();
            this.preview3 = br.ReadInt32();
            // option is rebuilt as a new list on every call, so calling readFromBytes a second
            // time on the same object replaces the values instead of appending to them.
            this.option = new List<int>();
            int optionLen = br.ReadInt16();
            for(int option_i=0;option_i<optionLen;option_i++)
            {
              int option_Element = br.ReadInt32();
              option.Add(option_Element);
            }
            this.option2 = new List<int>();
            // option2 carries its own count, so it can differ in length from option. A count of 0
            // produces an empty list.
            int option2Len = br.ReadInt16();
            for(int option2_i=0;option2_i<option2Len;option2_i++)
            {
              int option2_Element = br.ReadInt32();
              option2.Add(option2_Element);
            }
            // Nested layout: outer count 1, then inner count 2 with values 10 and 3, gives
            // [[10,3]].
            this.optionReward = new List<List<int>>();
            int optionRewardLen = br.ReadInt16();
            for(int optionReward_i=0;optionReward_i<optionRewardLen;optionReward_i++)
            {
              {
                List<int> optionReward_Element = new List<int>();
                optionReward.Add(optionReward_Element);
                int optionReward_ElementLen = br.ReadInt16();
                for(int optionReward_Element_i=0;optionReward_Element_i<optionReward_ElementLen;optionReward_Element_i++)
                {
                  int optionReward_Element_Element = br.ReadInt32();
                  optionReward_Element.Add(optionReward_Element_Element);
                }
              }
            }
            // The last three fields follow all the variable-length lists, so their offsets are
            // known only after every count above has been read.
            this.textlimit = br.ReadInt32();
            this.submitCd = br.ReadInt32();
            this.submitMax = br.ReadInt32();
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
