/*
 * Decodes one monster drop record for a run-ring task: task and monster as Int32, then fall as a
 * jagged int table. The table has an Int16 row count and, per row, an Int16 value count plus Int32
 * values. No separate id field is read; task and monster come first. parse forwards to the empty
 * parseExt.
 */
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigRunRingTaskMonsterDropsVO : ConfigVOBase
    {
        public int task;
        public int monster;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> fall;
        public void readFromBytes(BinaryReader br)
        {
            this.task = br.ReadInt32();
            this.monster = br.ReadInt32();
             this.fall = new List<List<int>>();
            {
                // A row with inner count 0 still adds an empty list, so fall.Count equals the
                // stored row count whenever that count is zero or more.
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vfall;
                 vfall = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vfallValue;
                 vfallValue = br.ReadInt32();
                                                                    
                              vfall.Add(vfallValue);
                 }

                                    } 
                this.fall.Add(vfall);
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
