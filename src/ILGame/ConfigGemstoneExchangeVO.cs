/*
 * Holds one row of the gem exchange shop table. readFromBytes reads shopId; the nested list
 * ItemId; ItemType; the nested list ChangeItemCost; and finally ChangeItemMax and ShortItemDes.
 * Each nested list has a 16-bit outer count, and each inner list has its own 16-bit count followed
 * by Int32 values. ItemType and the last two values follow variable-length blocks, so their
 * positions depend on every count read before them. parse runs after the read and leaves the
 * fields unchanged.
 */
namespace ILGame
{
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// 宝石兑换商店表 类
    /// </summary>
    public class ConfigGemstoneExchangeVO : ConfigVOBase {
        /// <summary>
        /// 商品编号
        /// </summary>
        public int shopId;
        /// <summary>
        /// 购买物品
        /// </summary>
        public List<List<int>> ItemId;
        /// <summary>
        /// 货币类型
        /// </summary>
        public int ItemType;
        /// <summary>
        /// 兑换消耗
        /// </summary>
        public List<List<int>> ChangeItemCost;
        /// <summary>
        /// 兑换限制
        /// </summary>
        public int ChangeItemMax;
        /// <summary>
        /// 物品简短描述
        /// </summary>
        public int ShortItemDes;
        /// <summary>
        /// 从二进制文件流里读取信息
        /// </summary>
        /// <param name="br"></param>
        public void readFromBytes(BinaryReader br) {
            this.shopId = br.ReadInt32();
            this.ItemId = new List<List<int>>();
            // ItemId is a list of lists despite its name. Outer count 1 with inner [900,1] gives
            // [[900,1]].
            int ItemIdLen = br.ReadInt16();
            for(int ItemId_i=0;ItemId_i<ItemIdLen;ItemId_i++)
            {
              {
                List<int> ItemId_Element = new List<int>();
                ItemId.Add(ItemId_Element);
                int ItemId_ElementLen = br.ReadInt16();
                for(int ItemId_Element_i=0;ItemId_Element_i<ItemId_ElementLen;ItemId_Element_i++)
                {
                  int ItemId_Element_Element = br.ReadInt32();
                  ItemId_Element.Add(ItemId_Element_Element);
                }
              }
            }
            // ItemType is read only after all of ItemId, so a wrong inner count there corrupts
            // this value.
            this.ItemType = br.ReadInt32();
            this.ChangeItemCost = new List<List<int>>();
            // ChangeItemCost uses the same nested layout and can hold several cost entries, such
            // as [[1,50],[2,10]].
            int ChangeItemCostLen = br.ReadInt16();
            for(int ChangeItemCost_i=0;ChangeItemCost_i<ChangeItemCostLen;ChangeItemCost_i++)
            {
              {
                List<int> ChangeItemCost_Element = new List<int>();
                ChangeItemCost.Add(ChangeItemCost_Element);
                int ChangeItemCost_ElementLen = br.ReadInt16();
                for(int ChangeItemCost_Element_i=0;ChangeItemCost_Element_i<ChangeItemCost_ElementLen;ChangeItemCost_Element_i++)
                {
                  int ChangeItemCost_Element_Element = br.ReadInt32();
                  ChangeItemCost_Element.Add(ChangeItemCost_Element_Element);
                }
              }
            }
            // ChangeItemMax and ShortItemDes are the final 8 bytes of the row.
            this.ChangeItemMax = br.ReadInt32();
            this.ShortItemDes = br.ReadInt32();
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
