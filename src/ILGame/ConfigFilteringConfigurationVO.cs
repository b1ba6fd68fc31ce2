/*
 * Holds one row of the filtering-configuration table. readFromBytes reads id and largeTABID as
 * Int32 values, then qualitySelection as a nested list: a 16-bit outer count, and for each inner
 * list a 16-bit count followed by that many Int32 values. parse runs after the read and changes no
 * field.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 筛选配置表 类
    /// </summary>
    public class ConfigFilteringConfigurationVO : ConfigVOBase {
        /// <summary>
        /// 表id
        /// </summary>
        public int id;
        /// <summary>
        /// 大tabID
        /// </summary>
        public int largeTABID;
        /// <summary>
        /// 品质筛选
        /// </summary>
        public List<List<int>> qualitySelection;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.id = br.ReadInt32();
            this.largeTABID = br.ReadInt32();
            this.qualitySelection = new List<List<int>>();
            // An outer count of 2 with inner lists [1,2,3] and [4] yields qualitySelection
            // [[1,2,3],[4]]. Inner lists may have different lengths.
            int qualitySelectionLen = br.ReadInt16();
            for(int qualitySelection_i=0;qualitySelection_i<qualitySelectionLen;qualitySelection_i++)
            {
              {
                List<int> qualitySelection_Element = new List<int>();
                // The inner list is added before it is filled. Because the outer list keeps a
                // reference, the values added below still appear there.
                qualitySelection.Add(qualitySelection_Element);
                int qualitySelection_ElementLen = br.ReadInt16();
                for(int qualitySelection_Element_i=0;qualitySelection_Element_i<qualitySelection_ElementLen;qualitySelection_Element_i++)
                {
                  int qualitySelection_Element_Element = br.ReadInt32();
                  qualitySelection_Element.Add(qualitySelection_Element_Element);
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
