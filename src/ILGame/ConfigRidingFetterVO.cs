/*
 * Decodes one riding fetter record from a binary stream, filling the public fields strictly in
 * declaration order. Each int is a 4-byte little-endian value, and each list is a signed 16-bit
 * count followed by that many elements. The reader must sit on the record's first byte, and
 * readFromBytes leaves it just past attriView, ready for whatever follows. parse is a separate
 * step that only forwards to parseExt.
 */
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigRidingFetterVO : ConfigVOBase
    {
        public int id;
        /// <summary>
        /// After readFromBytes this is always a fresh list, even when the stored count is zero.
        /// </summary>
        public System.Collections.Generic.List<int> treeIndex;
        public int type1;
        public int type2;
        public System.Collections.Generic.List<int> needCondition;
        public System.Collections.Generic.List<int> needPet;
        public int awardBUFF;
        /// <summary>
        /// Jagged: each inner list carries its own count, so rows may differ in length.
        /// </summary>
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> reward;
        public int attriView;
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
             this.treeIndex = new List<int>();
            {
                // A count of zero or less leaves the list empty, because the loop condition fails
                // at once. The 2-byte count is still consumed either way.
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vtreeIndex;
                    vtreeIndex = br.ReadInt32();
                    
                    this.treeIndex.Add(vtreeIndex);
                    }
            }
            this.type1 = br.ReadInt32();
            this.type2 = br.ReadInt32();
             this.needCondition = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vneedCondition;
                    vneedCondition = br.ReadInt32();
                    
                    this.needCondition.Add(vneedCondition);
                    }
            }
             this.needPet = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vneedPet;
                    vneedPet = br.ReadInt32();
                    
                    this.needPet.Add(vneedPet);
                    }
            }
            this.awardBUFF = br.ReadInt32();
             this.reward = new List<List<int>>();
            {
                // An outer count of 2 with inner counts 3 and 1 takes 2 + (2+12) + (2+4) = 22
                // bytes from the stream.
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
            // Read last. If any count above disagrees with the data, this field and every later
            // record pick up shifted bytes.
            this.attriView = br.ReadInt32();
        }
        
        /// <summary>
        /// Forwards to parseExt, whose body is empty, so calling parse leaves the fields exactly as
        /// read.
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
