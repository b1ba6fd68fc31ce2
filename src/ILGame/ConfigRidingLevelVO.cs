/*
 * Decodes one riding level record: four 4-byte ints, then two jagged int lists. Each list is an
 * Int16 outer count, then per row an Int16 inner count and that many Int32 values. Fields are read
 * in exactly the order declared, so the byte layout and this method must change together. parse
 * only forwards to the empty parseExt.
 */
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigRidingLevelVO : ConfigVOBase
    {
        public int id;
        public int groupID;
        public int nowGrade;
        public int nextGrade;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> awardAtt;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> needItem;
        /// <summary>
        /// BinaryReader throws EndOfStreamException if the stream ends partway. The fields read so
        /// far are set by then, while the rest keep their earlier values.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            this.groupID = br.ReadInt32();
            this.nowGrade = br.ReadInt32();
            this.nextGrade = br.ReadInt32();
             this.awardAtt = new List<List<int>>();
            {
                // Each awardAtt row is its own list. An empty row (inner count 0) is still added,
                // so row indexes match the stored order.
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vawardAtt;
                 vawardAtt = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vawardAttValue;
                 vawardAttValue = br.ReadInt32();
                                                                    
                              vawardAtt.Add(vawardAttValue);
                 }

                                    } 
                this.awardAtt.Add(vawardAtt);
                    }
            }
             this.needItem = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vneedItem;
                 vneedItem = new List<int>();
                            {
                 // needItem is read after all awardAtt rows, so a wrong inner count in awardAtt
                 // misaligns every needItem value.
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vneedItemValue;
                 vneedItemValue = br.ReadInt32();
                                                                    
                              vneedItem.Add(vneedItemValue);
                 }

                                    } 
                this.needItem.Add(vneedItem);
                    }
            }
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
