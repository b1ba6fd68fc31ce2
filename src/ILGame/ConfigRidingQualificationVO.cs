/*
 * Decodes one riding qualification record: five 4-byte little-endian ints in declaration order,
 * then solePet as an Int16 count followed by that many Int32 ids. parse forwards to parseExt,
 * which does nothing.
 */
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigRidingQualificationVO : ConfigVOBase
    {
        public int id;
        public int type;
        public int needPet;
        public int petRideID;
        public int degreeID;
        public System.Collections.Generic.List<int> solePet;
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            this.type = br.ReadInt32();
            this.needPet = br.ReadInt32();
            this.petRideID = br.ReadInt32();
            this.degreeID = br.ReadInt32();
             this.solePet = new List<int>();
            {
                // With count 3 this block consumes 2 + 3×4 = 14 bytes. A count of 0 or less yields
                // an empty list.
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vsolePet;
                    vsolePet = br.ReadInt32();
                    
                    this.solePet.Add(vsolePet);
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
