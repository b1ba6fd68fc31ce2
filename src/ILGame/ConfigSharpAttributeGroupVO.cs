/*
 * Decodes one attribute group record in this order: id, attributeGroup and level as Int32, the
 * attribute table, elfLevel and elfNumber, then the elf table. Both tables are jagged: an Int16
 * row count, and per row an Int16 value count with Int32 values. parse forwards to parseExt, whose
 * body is empty.
 */
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigSharpAttributeGroupVO : ConfigVOBase
    {
        public int id;
        public int attributeGroup;
        public int level;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> attribute;
        public int elfLevel;
        public int elfNumber;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> elf;
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            this.attributeGroup = br.ReadInt32();
            this.level = br.ReadInt32();
             // Each row becomes its own list, added in stream order. Rows of different lengths are
             // kept as they are, without padding.
             this.attribute = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vattribute;
                 vattribute = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vattributeValue;
                 vattributeValue = br.ReadInt32();
                                                                    
                              vattribute.Add(vattributeValue);
                 }

                                    } 
                this.attribute.Add(vattribute);
                    }
            }
            // These two scalars sit between the tables, so they are read only after every
            // attribute row is consumed.
            this.elfLevel = br.ReadInt32();
            this.elfNumber = br.ReadInt32();
             // elfNumber does not size this table. The row count comes from the table's own Int16
             // prefix, and the two values are not compared.
             this.elf = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> velf;
                 velf = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int velfValue;
                 velfValue = br.ReadInt32();
                                                                    
                              velf.Add(velfValue);
                 }

                                    } 
                this.elf.Add(velf);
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
