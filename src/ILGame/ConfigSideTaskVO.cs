/*
 * Decodes one side-task record from a BinaryReader, filling fields in declaration order. The order
 * is: four Int32 ids, four flat int lists with openWindow between the first two, the accept table
 * of strings, the finish string, two jagged int tables, four Int32 text ids and the
 * taskfirstfinding table. Flat lists are an Int16 count then Int32 values, jagged tables add an
 * Int16 count per row, and strings are an Int16 byte length then UTF-8 bytes. The stream has no
 * tags, so the statement order here is the record layout and must match the data exactly.
 */
using System.IO;
using System.Collections.Generic;

namespace ILGame
{
    public class ConfigSideTaskVO : ConfigVOBase
    {
        public int Id;
        public int teamId;
        public int nextTask;
        public int npcId;
        public System.Collections.Generic.List<int> wayfinding;
        public int openWindow;
        public System.Collections.Generic.List<int> createNpcList;
        public System.Collections.Generic.List<int> question;
        public System.Collections.Generic.List<int> questionText;
        public System.Collections.Generic.List<System.Collections.Generic.List<string>> accept;
        public string finish;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> item;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> BonusDisplay;
        public int taskLibDesc;
        public int taskName;
        public int taskDescription;
        public int particularDescription;
        public System.Collections.Generic.List<System.Collections.Generic.List<int>> taskfirstfinding;
        /// <summary>
        /// If the stream ends early, BinaryReader throws and the fields after that point keep
        /// whatever they held before.
        /// </summary>
        public void readFromBytes(BinaryReader br)
        {
            this.Id = br.ReadInt32();
            this.teamId = br.ReadInt32();
            this.nextTask = br.ReadInt32();
            this.npcId = br.ReadInt32();
             this.wayfinding = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vwayfinding;
                    vwayfinding = br.ReadInt32();
                    
                    this.wayfinding.Add(vwayfinding);
                    }
            }
            // openWindow is a scalar read between the wayfinding and createNpcList lists.
            this.openWindow = br.ReadInt32();
             this.createNpcList = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vcreateNpcList;
                    vcreateNpcList = br.ReadInt32();
                    
                    this.createNpcList.Add(vcreateNpcList);
                    }
            }
             // question and questionText are separate flat lists with their own counts. The reader
             // does not check that the counts agree.
             this.question = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vquestion;
                    vquestion = br.ReadInt32();
                    
                    this.question.Add(vquestion);
                    }
            }
             this.questionText = new List<int>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                    int vquestionText;
                    vquestionText = br.ReadInt32();
                    
                    this.questionText.Add(vquestionText);
                    }
            }
             // The only table of strings in these records: each accept row holds strings, not
             // ints, so every value carries its own length prefix.
             this.accept = new List<List<string>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<string> vaccept;
                 vaccept = new List<string>();
                            {
                 // A row of two strings "ab" and "c" takes 2 + (2+2) + (2+1) = 9 bytes.
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 string vacceptValue;
                     {
                 // A negative length makes ReadBytes throw ArgumentOutOfRangeException, and a
                 // length of 0 yields an empty string.
                 short strLen = br.ReadInt16();
                 byte[] bytes = br.ReadBytes(strLen);
                 vacceptValue = System.Text.Encoding.UTF8.GetString(bytes);
                     }
                                                                    
                              vaccept.Add(vacceptValue);
                 }

                                    } 
                this.accept.Add(vaccept);
                    }
            }
            {
                // finish is a single string, read after every accept row has been consumed.
                short strLen = br.ReadInt16();
                byte[] bytes = br.ReadBytes(strLen);
                this.finish = System.Text.Encoding.UTF8.GetString(bytes);
            }
             // item and BonusDisplay use the same row format and are read back to back, with no
             // header separating them.
             this.item = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vitem;
                 vitem = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vitemValue;
                 vitemValue = br.ReadInt32();
                                                                    
                              vitem.Add(vitemValue);
                 }

                                    } 
                this.item.Add(vitem);
                    }
            }
             this.BonusDisplay = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vBonusDisplay;
                 vBonusDisplay = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vBonusDisplayValue;
                 vBonusDisplayValue = br.ReadInt32();
                                                                    
                              vBonusDisplay.Add(vBonusDisplayValue);
                 }

                                    } 
                this.BonusDisplay.Add(vBonusDisplay);
                    }
            }
            // Four Int32 values sit between BonusDisplay and the final table.
            this.taskLibDesc = br.ReadInt32();
            this.taskName = br.ReadInt32();
            this.taskDescription = br.ReadInt32();
            this.particularDescription = br.ReadInt32();
             // The last field; the reader ends just past its final value.
             this.taskfirstfinding = new List<List<int>>();
            {
                short cnt = br.ReadInt16();
                    for (int j=0;j < cnt; j ++)
                    {
                System.Collections.Generic.List<int> vtaskfirstfinding;
                 vtaskfirstfinding = new List<int>();
                            {
                 short ntt = br.ReadInt16();
                 for (int k = 0; k<ntt; k ++)
                 {
                 int vtaskfirstfindingValue;
                 vtaskfirstfindingValue = br.ReadInt32();
                                                                    
                              vtaskfirstfinding.Add(vtaskfirstfindingValue);
                 }

                                    } 
                this.taskfirstfinding.Add(vtaskfirstfinding);
                    }
            }
        }
        
        /// <summary>
        /// Forwards to parseExt, whose body is empty, so the accept strings are kept as raw text.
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
