/*
 * Decodes one sharpening cost record: sharpId and tab, two flat int lists, three Int32 scalars, a
 * third flat list, the CostCurrency jagged table, a baseSuccess list and three closing Int32
 * values. Flat lists are an Int16 count followed by Int32 values. The table adds an Int16 count in
 * front of every row. The reads follow declaration order, which is also the byte order of the
 * record.
 */
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigSharpCostVO : ConfigVOBase
    {
        public int sharpId;
        public int tab;
        public System.Collections.Generic.List<int> identifyCostItem;
        public System.Collections.Generic.List<int> CostMergeType;
        public int upgradeCostLevel;
        public int upgradeCostNumber;
        public int upgradeCostText;
        public System.Collections.Generic.List<int> upgradeCostSharp;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> CostCurrency;
        public System.Collections.Generic.List<int> baseSuccess;
        public int successReward;
        public int chooseMergeText;
        public int chooseSharpText;
        public void readFromBytes(BinaryReader br)
        {
            this.sharpId = br.ReadInt32();
            this.tab = br.ReadInt32();
             // A list of 2 ids takes 2 + 8 = 10 bytes. A count of 0 takes only the 2-byte prefix
             // and yields an empty list.
             this.identifyCostItem = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int videntifyCostItem;
                    videntifyCostItem = br.ReadInt32();
                    
                    this.identifyCostItem.Add(videntifyCostItem);
                    }
            }
             // Read straight after identifyCostItem in the same format, with no separator between
             // them.
             this.CostMergeType = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vCostMergeType;
                    vCostMergeType = br.ReadInt32();
                    
                    this.CostMergeType.Add(vCostMergeType);
                    }
            }
            this.upgradeCostLevel = br.ReadInt32();
            this.upgradeCostNumber = br.ReadInt32();
            this.upgradeCostText = br.ReadInt32();
             this.upgradeCostSharp = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vupgradeCostSharp;
                    vupgradeCostSharp = br.ReadInt32();
                    
                    this.upgradeCostSharp.Add(vupgradeCostSharp);
                    }
            }
             // The only jagged field in this record; each row keeps its own length.
             this.CostCurrency = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vCostCurrency;
                 vCostCurrency = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vCostCurrencyValue;
                 vCostCurrencyValue = br.ReadInt32();
                                                                    
                              vCostCurrency.Add(vCostCurrencyValue);
                 }

                                    } 
                this.CostCurrency.Add(vCostCurrency);
                    }
            }
             // Another flat list, read after CostCurrency's last row.
             this.baseSuccess = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vbaseSuccess;
                    vbaseSuccess = br.ReadInt32();
                    
                    this.baseSuccess.Add(vbaseSuccess);
                    }
            }
            // The final three reads end the record, leaving the reader on the first byte after
            // chooseSharpText.
            this.successReward = br.ReadInt32();
            this.chooseMergeText = br.ReadInt32();
            this.chooseSharpText = br.ReadInt32();
        }
        
        /// <summary>
        /// Forwards to parseExt, which is empty, so no derived values are built from the lists.
        /// </summary>
        public void parse()
        {
            parseExt();
        }
        //扩展区域:开始
        private void parseExt()
        {
        }
        //扩展区域:结束
    }
}
