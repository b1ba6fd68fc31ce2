/*
 * Decodes one sign-in reward record: day as Int32, the award jagged table, then VIPUser. The table
 * is an Int16 row count and, per row, an Int16 value count followed by Int32 values. parse
 * forwards to the empty parseExt.
 */
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigSignVO : ConfigVOBase
    {
        public int day;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> award;
        public int VIPUser;
        public void readFromBytes(BinaryReader br)
        {
            this.day = br.ReadInt32();
             // Two award rows of 3 values each take 2 + 2×(2+12) = 30 bytes, and zero rows give an
             // empty list.
             this.award = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vaward;
                 vaward = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vawardValue;
                 vawardValue = br.ReadInt32();
                                                                    
                              vaward.Add(vawardValue);
                 }

                                    } 
                this.award.Add(vaward);
                    }
            }
            // Read after the table, so its position depends on every award count being correct.
            this.VIPUser = br.ReadInt32();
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
