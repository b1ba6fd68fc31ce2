/*
 * Decodes one riding total record from a BinaryReader: id and needGradeSumUp as Int32, then three
 * jagged int tables (randomBuff, randomBuffExpend, rewardItem), then consumptionIcon. Each table
 * is an Int16 row count, and each row is an Int16 value count followed by Int32 values. The reads
 * must follow this order exactly, because the format has no field tags or lengths to resynchronise
 * on.
 */
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigRidingTotalVO : ConfigVOBase
    {
        public int id;
        public int needGradeSumUp;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> randomBuff;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> randomBuffExpend;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> rewardItem;
        public int consumptionIcon;
        /// <summary>
        /// Each list field is replaced by a new list, so calling this twice on one object does not
        /// append to the earlier data.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            this.needGradeSumUp = br.ReadInt32();
             this.randomBuff = new List<List<int>>();
            {
                // Counts are signed 16-bit, so a table holds at most 32767 rows and each row at
                // most 32767 values.
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vrandomBuff;
                 vrandomBuff = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vrandomBuffValue;
                 vrandomBuffValue = br.ReadInt32();
                                                                    
                              vrandomBuff.Add(vrandomBuffValue);
                 }

                                    } 
                this.randomBuff.Add(vrandomBuff);
                    }
            }
             // Starts right after the last randomBuff value, with no separator or table-wide
             // length between the two tables.
             this.randomBuffExpend = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vrandomBuffExpend;
                 vrandomBuffExpend = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vrandomBuffExpendValue;
                 vrandomBuffExpendValue = br.ReadInt32();
                                                                    
                              vrandomBuffExpend.Add(vrandomBuffExpendValue);
                 }

                                    } 
                this.randomBuffExpend.Add(vrandomBuffExpend);
                    }
            }
             // Same row format again. A miscounted row in either earlier table shifts every
             // rewardItem value.
             this.rewardItem = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vrewardItem;
                 vrewardItem = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vrewardItemValue;
                 vrewardItemValue = br.ReadInt32();
                                                                    
                              vrewardItem.Add(vrewardItemValue);
                 }

                                    } 
                this.rewardItem.Add(vrewardItem);
                    }
            }
            // Consumes the final 4 bytes of the record, leaving the reader at the start of
            // whatever follows.
            this.consumptionIcon = br.ReadInt32();
        }
        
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
