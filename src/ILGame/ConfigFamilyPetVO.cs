/*
 * Holds one row of the phantom-beast companion table. readFromBytes reads id, then the nested list
 * allFood (a 16-bit outer count, then each inner list as a 16-bit count and its Int32 values),
 * then levelDes. parse comes after the read and leaves the fields unchanged.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 幻兽陪伴表 类
    /// </summary>
    public class ConfigFamilyPetVO : ConfigVOBase {
        /// <summary>
        /// id
        /// </summary>
        public int id;
        /// <summary>
        /// 每餐食物内容
        /// </summary>
        public List<List<int>> allFood;
        /// <summary>
        /// 食量描述文本
        /// </summary>
        public int levelDes;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.id = br.ReadInt32();
            this.allFood = new List<List<int>>();
            // An outer count of 0 gives an empty allFood, and the next four bytes are then read
            // directly as levelDes.
            int allFoodLen = br.ReadInt16();
            for(int allFood_i=0;allFood_i<allFoodLen;allFood_i++)
            {
              {
                List<int> allFood_Element = new List<int>();
                allFood.Add(allFood_Element);
                int allFood_ElementLen = br.ReadInt16();
                for(int allFood_Element_i=0;allFood_Element_i<allFood_ElementLen;allFood_Element_i++)
                {
                  int allFood_Element_Element = br.ReadInt32();
                  allFood_Element.Add(allFood_Element_Element);
                }
              }
            }
            // levelDes follows the entire variable-length allFood block, so its position depends
            // on every count read above it.
            this.levelDes = br.ReadInt32();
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
