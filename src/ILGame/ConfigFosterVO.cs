/*
 * Holds one row of the offering table, filled from a binary stream by readFromBytes. The order is:
 * id; num as a flat Int32 list with a 16-bit count; NeedTime; output as a nested list with a count
 * per inner list; then state, site and info as Int32 values. The trailing three values follow
 * variable-length data, so their offsets depend on every count before them. parse runs after the
 * read and leaves the fields unchanged.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 供奉表 类
    /// </summary>
    public class ConfigFosterVO : ConfigVOBase {
        /// <summary>
        /// 供奉id
        /// </summary>
        public int id;
        /// <summary>
        /// 对应的任务id
        /// </summary>
        public List<int> num;
        /// <summary>
        /// 供奉时间（秒）
        /// </summary>
        public int NeedTime;
        /// <summary>
        /// 可获得的物品奖励
        /// </summary>
        public List<List<int>> output;
        /// <summary>
        /// 显示状态
        /// </summary>
        public int state;
        /// <summary>
        /// 可供奉地点编号
        /// </summary>
        public int site;
        /// <summary>
        /// 未完成供奉文案编号
        /// </summary>
        public int info;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.id = br.ReadInt32();
            this.num = new List<int>();
            // num is a list whose length comes from the stream. A count of 1 with value 2005 gives
            // [2005].
            int numLen = br.ReadInt16();
            for(int num_i=0;num_i<numLen;num_i++)
            {
              int num_Element = br.ReadInt32();
              num.Add(num_Element);
            }
            // NeedTime sits between the two lists, so it is read only after all num values.
            this.NeedTime = br.ReadInt32();
            this.output = new List<List<int>>();
            // output uses the nested layout. Outer count 2, then [5,1] and [6,3], gives
            // [[5,1],[6,3]].
            int outputLen = br.ReadInt16();
            for(int output_i=0;output_i<outputLen;output_i++)
            {
              {
                List<int> output_Element = new List<int>();
                output.Add(output_Element);
                int output_ElementLen = br.ReadInt16();
                for(int output_Element_i=0;output_Element_i<output_ElementLen;output_Element_i++)
                {
                  int output_Element_Element = br.ReadInt32();
                  output_Element.Add(output_Element_Element);
                }
              }
            }
            // state, site and info are the last 12 bytes of the row, read after the whole output
            // block.
            this.state = br.ReadInt32();
            this.site = br.ReadInt32();
            this.info = br.ReadInt32();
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
