/*
 * Holds one row of the gem inlay table. readFromBytes reads four Int32 values (id, place, level,
 * requireAttr) and then gemHide as a nested list: a 16-bit outer count, and for each inner list a
 * 16-bit count followed by its Int32 values. parse runs after the read and changes no field.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 宝石镶嵌表 类
    /// </summary>
    public class ConfigGemHideVO : ConfigVOBase {
        /// <summary>
        /// id
        /// </summary>
        public int id;
        /// <summary>
        /// 装备类型
        /// </summary>
        public int place;
        /// <summary>
        /// 宝石等级
        /// </summary>
        public int level;
        /// <summary>
        /// 有助手孔时，需要解封属性
        /// </summary>
        public int requireAttr;
        /// <summary>
        /// 各孔数量
        /// </summary>
        public List<List<int>> gemHide;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            // The four fixed Int32 values fill the first 16 bytes of the row, before any count.
            this.id = br.ReadInt32();
            this.place = br.ReadInt32();
            this.level = br.ReadInt32();
            this.requireAttr = br.ReadInt32();
            this.gemHide = new List<List<int>>();
            // Outer count 3, then inner lists [1,2], [2,1] and [3,0], gives gemHide
            // [[1,2],[2,1],[3,0]].
            int gemHideLen = br.ReadInt16();
            for(int gemHide_i=0;gemHide_i<gemHideLen;gemHide_i++)
            {
              {
                List<int> gemHide_Element = new List<int>();
                gemHide.Add(gemHide_Element);
                // A negative inner count skips the loop and leaves that inner list empty, but the
                // list is still added to gemHide.
                int gemHide_ElementLen = br.ReadInt16();
                for(int gemHide_Element_i=0;gemHide_Element_i<gemHide_ElementLen;gemHide_Element_i++)
                {
                  int gemHide_Element_Element = br.ReadInt32();
                  gemHide_Element.Add(gemHide_Element_Element);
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
