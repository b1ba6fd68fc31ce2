/*
 * Decodes one record holding four Int32 fields, two jagged int tables (materials, then reward) and
 * ForCeiling as the closing Int32. Each table is an Int16 row count and, per row, an Int16 value
 * count followed by Int32 values. Read order is the byte layout, so this method and the data must
 * change together.
 */
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigSetsWordVO : ConfigVOBase
    {
        public int ID;
        public int SpecialID;
        public int isName;
        public int isImage;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> materials;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> reward;
        public int ForCeiling;
        public void readFromBytes(BinaryReader br)
        {
            this.ID = br.ReadInt32();
            this.SpecialID = br.ReadInt32();
            this.isName = br.ReadInt32();
            this.isImage = br.ReadInt32();
             // A table with rows [1,2] and [3] takes 2 + (2+8) + (2+4) = 18 bytes.
             this.materials = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vmaterials;
                 vmaterials = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vmaterialsValue;
                 vmaterialsValue = br.ReadInt32();
                                                                    
                              vmaterials.Add(vmaterialsValue);
                 }

                                    } 
                this.materials.Add(vmaterials);
                    }
            }
             // Starts right after the last materials value. There is no length header for the
             // table as a whole, so a miscounted materials row shifts every reward value.
             this.reward = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vreward;
                 vreward = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vrewardValue;
                 vrewardValue = br.ReadInt32();
                                                                    
                              vreward.Add(vrewardValue);
                 }

                                    } 
                this.reward.Add(vreward);
                    }
            }
            // Read last. Its value is correct only if both tables above consumed exactly the bytes
            // written for them.
            this.ForCeiling = br.ReadInt32();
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
