/*
 * Holds one row of the gem NPC dialogue trigger table. readFromBytes reads Id, then three
 * variable-length fields in order: the flat list Quantity, the nested list DialogueId, and the
 * flat list Interval. Flat lists have a 16-bit count followed by Int32 values. In the nested list,
 * each inner list has its own 16-bit count. parse runs after the read and changes no field.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 宝石npc剧情对话触发和结束表 类
    /// </summary>
    public class ConfigGemstoneNpcDialogueVO : ConfigVOBase {
        /// <summary>
        /// 编号
        /// </summary>
        public int Id;
        /// <summary>
        /// 触发时间
        /// </summary>
        public List<int> Quantity;
        /// <summary>
        /// 对话文本
        /// </summary>
        public List<List<int>> DialogueId;
        /// <summary>
        /// 对话间隔
        /// </summary>
        public List<int> Interval;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.Id = br.ReadInt32();
            this.Quantity = new List<int>();
            // Quantity comes first, and its count decides where DialogueId starts.
            int QuantityLen = br.ReadInt16();
            for(int Quantity_i=0;Quantity_i<QuantityLen;Quantity_i++)
            {
              int Quantity_Element = br.ReadInt32();
              Quantity.Add(Quantity_Element);
            }
            this.DialogueId = new List<List<int>>();
            // Example: outer count 2, then [1,2] and [3], gives DialogueId [[1,2],[3]]. The outer
            // length is not tied to the Quantity or Interval lengths.
            int DialogueIdLen = br.ReadInt16();
            for(int DialogueId_i=0;DialogueId_i<DialogueIdLen;DialogueId_i++)
            {
              {
                List<int> DialogueId_Element = new List<int>();
                DialogueId.Add(DialogueId_Element);
                int DialogueId_ElementLen = br.ReadInt16();
                for(int DialogueId_Element_i=0;DialogueId_Element_i<DialogueId_ElementLen;DialogueId_Element_i++)
                {
                  int DialogueId_Element_Element = br.ReadInt32();
                  DialogueId_Element.Add(DialogueId_Element_Element);
                }
              }
            }
            this.Interval = new List<int>();
            // Interval is the last field. A count of 0 leaves an empty list and ends the row.
            int IntervalLen = br.ReadInt16();
            for(int Interval_i=0;Interval_i<IntervalLen;Interval_i++)
            {
              int Interval_Element = br.ReadInt32();
              Interval.Add(Interval_Element);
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
