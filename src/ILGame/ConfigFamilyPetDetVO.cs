/*
 * Holds one row of the phantom-beast suppression detail table. readFromBytes reads, in order: id,
 * levelId, the nested list attributeCap, attributeType, and then the nested lists RandomAttRank
 * and consume. Every nested list uses the same layout: a 16-bit outer count, then for each inner
 * list a 16-bit count followed by that many Int32 values. Because attributeType lies between two
 * variable-length blocks, its byte offset depends on the counts read before it. parse must follow
 * readFromBytes, and its parseExt call changes no fields.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 幻兽抑制详情表 类
    /// </summary>
    public class ConfigFamilyPetDetVO : ConfigVOBase {
        /// <summary>
        /// id
        /// </summary>
        public int id;
        /// <summary>
        /// 品质分类id
        /// </summary>
        public int levelId;
        /// <summary>
        /// 属性上限
        /// </summary>
        public List<List<int>> attributeCap;
        /// <summary>
        /// 属性类型
        /// </summary>
        public int attributeType;
        /// <summary>
        /// 分配属性提升的范围-[随机积分，属性成长]
        /// </summary>
        public List<List<int>> RandomAttRank;
        /// <summary>
        /// 一餐消耗的原料种类与数量
        /// </summary>
        public List<List<int>> consume;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.id = br.ReadInt32();
            this.levelId = br.ReadInt32();
            // Worked layout: an outer count of 2, then inner count 2 with values 5 and 100, then
            // inner count 1 with value 7, gives [[5,100],[7]].
            this.attributeCap = new List<List<int>>();
            int attributeCapLen = br.ReadInt16();
            for(int attributeCap_i=0;attributeCap_i<attributeCapLen;attributeCap_i++)
            {
              {
                List<int> attributeCap_Element = new List<int>();
                // The inner list is added to the outer list before it is filled. The outer list
                // holds a reference to it, so the values added below still show up in
                // attributeCap.
                attributeCap.Add(attributeCap_Element);
                int attributeCap_ElementLen = br.ReadInt16();
                for(int attributeCap_Element_i=0;attributeCap_Element_i<attributeCap_ElementLen;attributeCap_Element_i++)
                {
                  int attributeCap_Element_Element = br.ReadInt32();
                  attributeCap_Element.Add(attributeCap_Element_Element);
                }
              }
            }
            // attributeType is read only after the whole attributeCap block, so adding, removing
            // or reordering a read above this line shifts this value and every later field.
            this.attributeType = br.ReadInt32();
            this.RandomAttRank = new List<List<int>>();
            // RandomAttRank uses the same nested count-then-values layout. How many values each
            // inner list holds comes only from its own 16-bit count.
            int RandomAttRankLen = br.ReadInt16();
            for(int RandomAttRank_i=0;RandomAttRank_i<RandomAttRankLen;RandomAttRank_i++)
            {
              {
                List<int> RandomAttRank_Element = new List<int>();
                RandomAttRank.Add(RandomAttRank_Element);
                int RandomAttRank_ElementLen = br.ReadInt16();
                for(int RandomAttRank_Element_i=0;RandomAttRank_Element_i<RandomAttRank_ElementLen;RandomAttRank_Element_i++)
                {
                  int RandomAttRank_Element_Element = br.ReadInt32();
                  RandomAttRank_Element.Add(RandomAttRank_Element_Element);
                }
              }
            }
            // consume is the last block in the row. After its final inner loop, the reader is
            // positioned at the next record.
            this.consume = new List<List<int>>();
            int consumeLen = br.ReadInt16();
            for(int consume_i=0;consume_i<consumeLen;consume_i++)
            {
              {
                List<int> consume_Element = new List<int>();
                consume.Add(consume_Element);
                int consume_ElementLen = br.ReadInt16();
                for(int consume_Element_i=0;consume_Element_i<consume_ElementLen;consume_Element_i++)
                {
                  int consume_Element_Element = br.ReadInt32();
                  consume_Element.Add(consume_Element_Element);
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
