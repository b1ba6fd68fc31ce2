/*
 * Reads one record: an ID and type, then three lists of int lists back to back, then needChoose.
 * Each nested list starts with an Int16 outer count, and each inner list starts with its own Int16
 * count before its Int32 values. A wrong count in any of them moves every later read off its
 * field. The parse method forwards to an empty parseExt.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace ILGame
{
 public class ConfigPrayDailyVO : ConfigVOBase
 {

  public int ID;
  public int type;
  public List<List <int>> selectiveReward;
  public List<List <int>> selectiveReward1;
  public List<List <int>> selectiveReward2;
  public int needChoose;
    

  public void readFromBytes(BinaryReader br)
  {ID = br.ReadInt32();
type = br.ReadInt32();
selectiveReward = new List<List <int>>();
// Example: outer count 1, inner count 2, values 7 and 9 give selectiveReward = [[7,9]]. An outer
// count of 0 leaves it as an empty list, not null.
var selectiveReward_m_datalength = br.ReadInt16();
for (int i=0;i<selectiveReward_m_datalength;i++)

{
var selectiveReward_1_list= new List <int>();
selectiveReward.Add(selectiveReward_1_list);
var selectiveReward_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<selectiveReward_1_m_datalength;ii++)

{
var selectiveReward_1_val_element_value = br.ReadInt32();
selectiveReward_1_list.Add(selectiveReward_1_val_element_value);
}
}
// The second nested list starts at the byte right after the last value of selectiveReward.
selectiveReward1 = new List<List <int>>();
var selectiveReward1_m_datalength = br.ReadInt16();
for (int i=0;i<selectiveReward1_m_datalength;i++)

{
var selectiveReward1_1_list= new List <int>();
selectiveReward1.Add(selectiveReward1_1_list);
var selectiveReward1_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<selectiveReward1_1_m_datalength;ii++)

{
var selectiveReward1_1_val_element_value = br.ReadInt32();
selectiveReward1_1_list.Add(selectiveReward1_1_val_element_value);
}
}
// The third nested list follows the same layout. Its outer count is read only after
// selectiveReward1 has been fully consumed.
selectiveReward2 = new List<List <int>>();
var selectiveReward2_m_datalength = br.ReadInt16();
for (int i=0;i<selectiveReward2_m_datalength;i++)

{
var selectiveReward2_1_list= new List <int>();
selectiveReward2.Add(selectiveReward2_1_list);
var selectiveReward2_1_m_datalength = br.ReadInt16();
for (int ii=0;ii<selectiveReward2_1_m_datalength;ii++)

{
var selectiveReward2_1_val_element_value = br.ReadInt32();
selectiveReward2_1_list.Add(selectiveReward2_1_val_element_value);
}
}
needChoose = br.ReadInt32();

  }

  public void parse()
  {
   parseExt();
  }
  private void parseExt()
  {
  }
 }
}
