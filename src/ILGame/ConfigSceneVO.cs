/*
 * Decodes one scene record from a BinaryReader into public fields in a fixed order. The order is:
 * four Int32 values, a jagged teleporter table, a size list, three Int32 values, four more jagged
 * tables, six scalars including one bool, an entryRestriction list and a final Int32. Lists carry
 * an Int16 count, and jagged tables carry an Int16 row count plus an Int16 count per row. Nothing
 * in the stream marks field boundaries, so inserting, removing or reordering any read here shifts
 * every later field and every later record.
 */
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigSceneVO : ConfigVOBase
    {
        public int id;
        public int mapType;
        public int battleMap;
        public int isRecover;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> teleporter;
        public System.Collections.Generic.List<int> size;
        public int music;
        public int imposeNumber;
        public int stall;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> flushArea;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> flushAreaWabao;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> flushAreaMaster;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> Merchant;
        public int name;
        public int noenemy;
        public int crossPlay;
        /// <summary>
        /// The only bool in the record, read as a single byte rather than four.
        /// </summary>
        public bool CrossMap;
        public int admissionLevel;
        public int hideGate;
        public System.Collections.Generic.List<int> entryRestriction;
        public int entryRestrictionTips;
        /// <summary>
        /// Assigns each field as it reads. If the stream ends early, the fields before the failure
        /// are updated and later ones are not.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            this.id = br.ReadInt32();
            this.mapType = br.ReadInt32();
            this.battleMap = br.ReadInt32();
            this.isRecover = br.ReadInt32();
             this.teleporter = new List<List<int>>();
            {
                // Three teleporter rows of 4 values each take 2 + 3×(2+16) = 56 bytes.
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vteleporter;
                 vteleporter = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vteleporterValue;
                 vteleporterValue = br.ReadInt32();
                                                                    
                              vteleporter.Add(vteleporterValue);
                 }

                                    } 
                this.teleporter.Add(vteleporter);
                    }
            }
             // size is a flat int list, not a table: one Int16 count, then the Int32 values
             // directly.
             this.size = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vsize;
                    vsize = br.ReadInt32();
                    
                    this.size.Add(vsize);
                    }
            }
            this.music = br.ReadInt32();
            this.imposeNumber = br.ReadInt32();
            this.stall = br.ReadInt32();
             // flushArea, flushAreaWabao, flushAreaMaster and Merchant are read back to back in
             // the same row format. Each begins right after the last value of the one before.
             this.flushArea = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vflushArea;
                 vflushArea = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vflushAreaValue;
                 vflushAreaValue = br.ReadInt32();
                                                                    
                              vflushArea.Add(vflushAreaValue);
                 }

                                    } 
                this.flushArea.Add(vflushArea);
                    }
            }
             this.flushAreaWabao = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vflushAreaWabao;
                 vflushAreaWabao = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vflushAreaWabaoValue;
                 vflushAreaWabaoValue = br.ReadInt32();
                                                                    
                              vflushAreaWabao.Add(vflushAreaWabaoValue);
                 }

                                    } 
                this.flushAreaWabao.Add(vflushAreaWabao);
                    }
            }
             this.flushAreaMaster = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vflushAreaMaster;
                 vflushAreaMaster = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vflushAreaMasterValue;
                 vflushAreaMasterValue = br.ReadInt32();
                                                                    
                              vflushAreaMaster.Add(vflushAreaMasterValue);
                 }

                                    } 
                this.flushAreaMaster.Add(vflushAreaMaster);
                    }
            }
             this.Merchant = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vMerchant;
                 vMerchant = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vMerchantValue;
                 vMerchantValue = br.ReadInt32();
                                                                    
                              vMerchant.Add(vMerchantValue);
                 }

                                    } 
                this.Merchant.Add(vMerchant);
                    }
            }
            this.name = br.ReadInt32();
            this.noenemy = br.ReadInt32();
            this.crossPlay = br.ReadInt32();
            // BinaryReader.ReadBoolean consumes one byte and yields true for any nonzero value.
            this.CrossMap = br.ReadBoolean();
            this.admissionLevel = br.ReadInt32();
            this.hideGate = br.ReadInt32();
             // A negative count reads as an empty list without throwing, since the loop body never
             // runs.
             this.entryRestriction = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int ventryRestriction;
                    ventryRestriction = br.ReadInt32();
                    
                    this.entryRestriction.Add(ventryRestriction);
                    }
            }
            // The last 4 bytes of the record.
            this.entryRestrictionTips = br.ReadInt32();
        }
        
        /// <summary>
        /// Does nothing beyond calling parseExt, whose body is empty.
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
